/*
 * Reads and writes a serial number kept as the text of the config/Key element of an XML file, and
 * checks a serial's embedded hash fragments to recover two counts. Open and Write each load the
 * file at the path given to the constructor or later set through LicFilePathname. On any failure
 * they show an error dialog and then rethrow. VerifySN does not touch the file: it takes a serial
 * string, such as the one Open returns, and reports through its result and two out counts.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;

namespace OblaNex
{
    /// <summary>
    /// 授权管理类
    /// </summary>
    public class EnLicense
    {
        #region 授权
        /// <summary>
        /// 完整文件路径
        /// </summary>
        private string m_nLicFilePathname;

        /// <summary>
        /// 完整文件路径
        /// </summary>
        public string LicFilePathname
        {
            get { return m_nLicFilePathname; }
            set { m_nLicFilePathname = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public EnLicense(string eLicFilePathName)
        {
            m_nLicFilePathname = eLicFilePathName;
        }
        /// <summary>
        /// 打开授权文件
        /// </summary>
        /// <returns>序列号</returns>
        public string Open()
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(m_nLicFilePathname);
                // If config or Key is absent, the indexer yields null and the access throws, so a
                // malformed file produces the same dialog as a missing one.
                return xmlDoc["config"]["Key"].InnerText.Trim();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("指定的注册文件已经不存在。", "授权管理器",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }
        /// <summary>
        /// 写入序列号
        /// </summary>
        /// <param name="sn">序列号</param>
        public void Write(string sn)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(m_nLicFilePathname);
                // The file must already exist and contain config/Key. Only that element's text is
                // replaced, and the whole document is saved back to the same path.
                xmlDoc["config"]["Key"].InnerText = sn.Trim();
                xmlDoc.Save(m_nLicFilePathname);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show("写入文件IO异常。", "授权管理器",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
        }
        /// <summary>
        /// 验证License
        /// </summary>
        /// <param name="sn">序列号</param>
        /// <param name="expertNum">终端数量</param>
        /// <param name="fceNum">终端数量</param>
        /// <returns></returns>
        public bool VerifySN(string sn, out int expertNum, out int fceNum)
        {
            // Five 5-character groups are read at offsets 0, 6, 12, 18 and 24. The characters at
            // 5, 11, 17 and 23 are never read, so any value there is accepted.
            if (sn.Length == 29)
            {
                string temp1 = sn.Substring(0, 5);
                string temp2 = sn.Substring(6, 5);
                string temp3 = sn.Substring(12, 5);
                string temp4 = sn.Substring(18, 5);
                string temp5 = sn.Substring(24, 5);

                // Groups 1, 3 and 5 are split into pieces that are recombined below. Groups 2 and
                // 4 stay whole as the two check values.
                string tempx1 = temp1.Substring(0, 2);
                string key = temp1.Substring(2, 3);
                string tempy1 = temp3.Substring(0, 3);
                string tempz1 = temp3.Substring(3, 2);
                string tempy2 = temp5.Substring(0, 3);
                string tempz2 = temp5.Substring(3, 2);

                string ikey = string.Concat(key, tempz2);
                string varify = temp2;
                // Each hex string has five characters. For example, group 3 "00016" and group 1
                // "0C..." give expertHex "0000C". The last two of group 3 plus the first three of
                // group 5 form fceHex.
                string expertHex = string.Concat(tempy1, tempx1);
                string fceHex = string.Concat(tempz1, tempy2);

                int expertNumTemp;
                int fceNumTemp;
                try
                {
                    // Any non-hex character makes Parse throw, which fails the check with both
                    // counts set to -1. Five hex digits are at most 0xFFFFF, so the value fits in
                    // an int.
                    expertNumTemp = int.Parse(expertHex, System.Globalization.NumberStyles.HexNumber);
                    fceNumTemp = int.Parse(fceHex, System.Globalization.NumberStyles.HexNumber);
                }
                catch (Exception ex)
                {
                    expertNum = -1;
                    fceNum = -1;
                    return false;
                }

                // The digest covers both hex strings and ikey, which is the last three characters
                // of group 1 plus the last two of group 5. Changing any of these pieces changes
                // the expected check groups.
                string hashTemp0 = Crypter.MD5OfStringUTF8(string.Concat("LICENSE_SALT_PREFIX_PLACEHOLDER", expertHex,
                    ikey.ToString(), fceHex, "LICENSE_SALT_SUFFIX_PLACEHOLDER"));
                // Group 2 must match digest characters 7–11 and group 4 its last five. The
                // comparison is ordinal, so letter case must match exactly.
                string hashTemp1 = hashTemp0.Substring(7, 5);
                string hashTemp2 = hashTemp0.Substring(hashTemp0.Length - 5);
                if (hashTemp1 != varify)
                {
                    expertNum = -1;
                    fceNum = -1;
                    return false;
                }
                if (hashTemp2 != temp4)
                {
                    expertNum = -1;
                    fceNum = -1;
                    return false;
                }
                // Integer division truncates toward zero. For example, 0x0000C = 12 gives (12-5)/7
                // = 1, and 0x00016 = 22 gives (22-15)/7 = 1. A parsed 0 gives 0 and -2.
                expertNum = (expertNumTemp - 5) / 7;
                fceNum = (fceNumTemp - 15) / 7;
                return true;
            }
            // Any other length fails here. A null sn throws at sn.Length before reaching this
            // point.
            expertNum = -1;
            fceNum = -1;
            return false;
        }
        #endregion
    }//cls EnLicense
}
