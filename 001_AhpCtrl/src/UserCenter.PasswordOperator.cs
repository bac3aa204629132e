/*
 * Returns password-validation messages in the current UI thread's language. Each static property
 * lowercases the culture name, gives Chinese text for "zh-cn", and gives the same English text for
 * "en-us" and every other culture.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
    public class PasswordOperator
    {
        public static string NewPwdNotEqual
        {
            get
            {
                // The culture is read on every access, so a later change to CurrentUICulture
                // changes the text returned next time.
                switch (Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        return "两次输入新密码必须一致";
                    case "en-us":
                        return "Your password and confirmation password do not match.";
                    default:
                        return "Your password and confirmation password do not match.";
                }
            }
        }

        /// <summary>
        /// Only the message is here; this class does no length check of its own against the
        /// 8-character minimum.
        /// </summary>
        public static string NewPwdTooShort
        {
            get
            {
                switch (Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        return "要求用户密码长度最少为8位";
                    case "en-us":
                        return "Please enter a password that contains at least 8 characters.";
                    default:
                        return "Please enter a password that contains at least 8 characters.";
                }
            }
        }

        /// <summary>
        /// Wording only; checking the old password happens elsewhere.
        /// </summary>
        public static string OldPwdFailed
        {
            get
            {
                switch (Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        return "原有密码错误，请仔细输入！";
                    case "en-us":
                        return "The original password is incorrect, please check!";
                    default:
                        return "The original password is incorrect, please check!";
                }
            }
        }
    }
}
