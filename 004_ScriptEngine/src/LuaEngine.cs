/*
 * Wraps an NLua interpreter. Each constructor creates a fresh Lua state, runs a script from a file
 * or a string, and keeps a reference to one global function. DoubleTransform then calls that
 * function with a number and parses its first return value as a double. A failure at any setup
 * stage is rethrown as a plain Exception whose message names the stage and includes the inner
 * message.
 */
namespace ScriptEngine
{
    using System;
    using NLua;

    /// <summary>
    /// Lua脚本引擎
    ///</summary>
    public class LuaEngine
    {
        /// <summary>
        /// 虚拟机
        ///</summary>
        private Lua vm;

        /// <summary>
        /// 调用的脚本函数
        ///</summary>
        private LuaFunction function;

        /// <summary>
        /// 获取虚拟机
        /// <para>返回类型: Lua虚拟机</para>
        /// </summary>
        public Lua VM
        {
            get
            {
                return this.vm;
            }
        }

        /// <summary>
        /// 获取函数
        /// <para>返回类型: Lua脚本函数</para>
        /// </summary>
        public LuaFunction Function
        {
            get
            {
                return this.function;
            }
        }

        /// <summary>
        /// 初始化Lua脚本引擎
        /// <para>函数入口参数: 脚本文件名，脚本函数名</para>
        /// </summary>
        public LuaEngine(string scriptFilename, string functionName)
        {
            // Each stage has its own try block, so the rethrown message tells which of the three
            // steps failed. Only e.Message is kept, not the inner exception or its stack trace.
            try
            {
                this.vm = new Lua();
            }
            catch (Exception e)
            {
                throw new Exception("无法初始化Lua虚拟机！详细信息：\n" + e.Message);
            }
            try
            {
                // Running the file defines the script's globals, so it must come before the
                // function lookup.
                this.vm.DoFile(scriptFilename);
            }
            catch (Exception e)
            {
                throw new Exception("无法载入脚本, 脚本文件名：\n" + scriptFilename + "\n详细信息：\n" + e.Message);
            }
            try
            {
                // Looks up the named global function in the state that was just loaded.
                this.function = this.vm.GetFunction(functionName);
            }
            catch (Exception e)
            {
                throw new Exception("无法获取函数：\n" + functionName + "\n详细信息：\n" + e.Message);
            }
        }

        /// <summary>
        /// 初始化Lua脚本引擎
        /// <para>函数入口参数: 脚本内容（调用其中的main函数）</para>
        /// </summary>
        public LuaEngine(string script)
        {
            try
            {
                this.vm = new Lua();
            }
            catch (Exception e)
            {
                throw new Exception("无法初始化Lua虚拟机！详细信息：\n" + e.Message);
            }
            try
            {
                // Executing the string registers its functions, including main, before the lookup
                // below.
                this.vm.DoString(script);
            }
            catch (Exception e)
            {
                throw new Exception("无法载入脚本, 脚本内容：\n" + script + "\n详细信息：\n" + e.Message);
            }
            try
            {
                this.function = this.vm.GetFunction("main");
            }
            catch (Exception e)
            {
                throw new Exception("无法获取函数：\n" + "main" + "\n详细信息：\n" + e.Message);
            }
        }

        /// <summary>
        /// 执行脚本函数
        /// <para>函数入口参数: 实型</para>
        /// <para>函数返回类型: 实型</para>
        /// <remarks>
        /// 例子：
        /// script = "function main(x) return 8*x end";
        /// LuaEngine engine = new LuaEngine(script);
        /// doubleResult = engine.DoubleTransform(1.0);
        /// </remarks>
        /// </summary>
        public double DoubleTransform(double x)
        {
            // Creates a global Lua table named x, replacing any existing global x, and stores the
            // argument at index 1.
            this.vm.NewTable("x");
            ((LuaTable)this.vm["x"])[1] = x;
            // Only the first return value is used. For "function main(x) return 8*x end" and x =
            // 1.0, Call yields 8, whose text parses back to 8.0. A non-numeric result makes
            // double.Parse throw.
            return double.Parse(this.Function.Call(x)[0].ToString());
        }
    }
}
