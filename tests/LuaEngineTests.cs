using System;
using ScriptEngine;
using Xunit;

namespace Tests
{
    public class LuaEngineTests
    {
        [Fact]
        public void MainIsCalledOnANumber()
        {
            LuaEngine engine = new LuaEngine("function main(x) return 8*x + 1 end");
            Assert.Equal(17.0, engine.DoubleTransform(2.0));
        }

        [Fact]
        public void ScriptWithAnErrorFailsToLoad()
        {
            Exception e = Assert.Throws<Exception>(() => new LuaEngine("function main(x) return end end"));
            Assert.Contains("function main(x) return end end", e.Message);
        }
    }
}
