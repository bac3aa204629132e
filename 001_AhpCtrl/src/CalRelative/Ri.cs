using System;
using System.Xml;

namespace AhpCtrl.CalRelative
{
	/// <summary>
	/// 表示下标从 1 至 n (RI) 的一维数组对象.
	/// 默认 n = 100.
	/// 与指定的文件相关联.
	/// </summary>
	public class Ri
	{
		private double[] mRis;
		private string mFilePathname = null;
		private XmlDocument mXmlDoc = null;
		/// <summary>
		/// 下标从 1 至 n (RI) 的一维数组对象.
		/// 默认 n = 100.
		/// 只读属性
		/// </summary>
		public double[] ArrayRi
		{
			get{ return mRis; }
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="filePathname">文件的路径及文件名</param>
		public Ri(string filePathname)
		{
			try
			{
				mFilePathname = filePathname;
				mRis = new double[100];
				mXmlDoc = new XmlDocument();
				mXmlDoc.XmlResolver = null;
				mXmlDoc.Load(mFilePathname);
			}
			catch(Exception e)
			{
				throw(new Exception("打开指定的文件失败："+e.Message));
			}
		}
		/// <summary>
		/// 从文件中读取所有的 Ri 值.
		/// 可能引发异常.
		/// </summary>
		public void LoadRis()
		{
			for(int i = 1; i <= 100; i++)
			{
				try
				{
					mRis[i-1] = Convert.ToDouble(GetRiByN(i));
				}
				catch(Exception e)
				{
					throw(new Exception("读取 RI("+i.ToString()+") 值失败："+e.Message));
				}
			}
		}

		/// <summary>
		/// 将所有的数据存储到文件中.
		/// 可能引发异常.
		/// </summary>
		public void SaveRis()
		{
			for(int i = 1; i <= 100; i++)
			{
				try
				{
					SetRiByN(i, mRis[i-1]);
				}
				catch(Exception e)
				{
					throw(new Exception("写入 RI 数据失败："+e.Message));
				}
			}
		}
		/// <summary>
		/// 从文件中读取第 n 个 Ri 数值.
		/// 可能引发异常.
		/// </summary>
		/// <param name="n">Ri 的下标,必须满足 1 &lt;= n &lt;= 100.</param>
		/// <returns>第 n 个 Ri 数值的 string 表示.</returns>
		public string GetRiByN(int n)
		{
			if(n < 1)
			{
				throw(new Exception("参数 [n] 的值应大于零."));
			}
			if(n > 100)
			{
				throw(new Exception("参数 [n] 的值大于 Ri 的总个数 100."));
			}
			string sRiKey = "RI"+n;
			try
			{
				string s = (mXmlDoc["RI"])[sRiKey].InnerText.Trim();
				return(s);
			}
			catch(Exception e)
			{
				throw(new Exception("读取 "+sRiKey+" 值失败："+e.Message));
			}
		}

		/// <summary>
		/// 指定文件中第 n 个 Ri 数值.
		/// 可能引发异常.
		/// </summary>
		/// <param name="n">Ri 的下标,必须满足 1 &lt;= n &lt;= 100.</param>
		/// <param name="val">需保存的值.类型是 double.</param>
		/// <returns>无.</returns>
		public void SetRiByN(int n,double val)
		{
			if(n < 1)
			{
				throw(new Exception("参数 [n] 的值应大于零."));
			}
			if(n > 100)
			{
				throw(new Exception("参数 [n] 的值大于 Ri 的总个数 100."));
			}
			string sRiKey = "RI"+n;
			try
			{
				(mXmlDoc["RI"])[sRiKey].InnerText = val.ToString();
				mXmlDoc.Save(mFilePathname);
				mRis[n-1] = val;
			}
			catch(Exception e)
			{
				throw(new Exception("设置 "+sRiKey+" 的值失败："+e.Message));
			}
		}

		/// <summary>
		/// 读取数组 getRiByNFromMem 的第 n 个数值.
		/// </summary>
		/// <param name="n">数组元素的下标.1 &lt;= n &lt;= 100.</param>
		/// <returns>数组 getRiByNFromMem 的第 n 个数值.</returns>
		public double GetRiByNFromMem(int n)
		{
			return(mRis[n-1]);
		}
		/// <summary>
		/// 指定数组的第 n 个元素值.
		/// </summary>
		/// <param name="n">数组元素的下标.1 &lt;= n &lt;= 100.</param>
		/// <param name="val">欲指定的数值.</param>
		public void SetRiByNToMem(int n,double val)
		{
			mRis[n-1] = val;
		}
	}
}
