/*
 * Turns loosely typed values, usually DataRow cells, into DateTime, numbers, booleans and strings
 * without letting most conversion errors escape. Each To method tries the matching Convert call
 * and falls back to a fixed default. Each Get...FromRow method reads the named column and hands it
 * to the matching To method, or returns its own default when the row is null.
 */
using System;
using System.Data;

namespace Common
{
    public class DataConverter
    {
        

                /// <summary>
                /// Null gives DateTime.MinValue. Other values are first parsed by
                /// Convert.ToDateTime with the current culture. If that throws, the text is read by
                /// fixed positions, and an exception from that fallback reaches the caller.
                /// </summary>
                public static DateTime ToDateTime(object obj)
                {
                    DateTime result = new DateTime();
           
                    if (obj != null)
                    {
                        string str = obj.ToString();
                        try
                        {
                            result = Convert.ToDateTime(str);
                        }
                        catch
                        {
                            // Text longer than 8 characters is taken as yyyy?MM?dd?HH?mm?ss, with
                            // any single separator between fields: year at 0–3, month 5–6, day
                            // 8–9, hour 11–12, minute 14–15, second 17–18. Shorter text is read as
                            // the date part alone.
                            if (obj.ToString().Trim().Length > 8)
                            {
                                result = new DateTime(int.Parse(obj.ToString().Trim().Substring(0, 4)), int.Parse(obj.ToString().Trim().Substring(5, 2)), int.Parse(obj.ToString().Trim().Substring(8, 2)), int.Parse(obj.ToString().Trim().Substring(11, 2)), int.Parse(obj.ToString().Trim().Substring(14, 2)), int.Parse(obj.ToString().Trim().Substring(17, 2)));
                            }
                            else
                            {
                                result = new DateTime(int.Parse(obj.ToString().Trim().Substring(0, 4)), int.Parse(obj.ToString().Trim().Substring(5, 2)), int.Parse(obj.ToString().Trim().Substring(8, 2)));
                            }
                        }
                    }
                    return result;
                }

                /// <summary>
                /// Returns 0 for null and for anything Convert.ToInt32 rejects, such as DBNull,
                /// text that is not an integer, or values out of range. A double like 2.5 is
                /// rounded to even, giving 2.
                /// </summary>
                public static int ToInt32(object obj)
                {
                    if (obj != null)
                    {
                        try
                        {
                            return Convert.ToInt32(obj);
                        }
                        catch
                        {
                            return 0;
                        }
                    }
                    return 0;
                }

                /// <summary>
                /// Unlike the other converters, failure yields long.MinValue, so callers can tell a
                /// failed conversion from a stored zero.
                /// </summary>
                public static long ToInt64(object obj)
                {
                    if (obj != null)
                    {
                        try
                        {
                            return Convert.ToInt64(obj);
                        }
                        catch
                        {
                            return -9223372036854775808L;
                        }
                    }
                    return -9223372036854775808L;
                }

                public static double ToDouble(object obj)
                {
                    if (obj != null)
                    {
                        try
                        {
                            return Convert.ToDouble(obj);
                        }
                        catch
                        {
                            return 0.0;
                        }
                    }
                    return 0.0;
                }


                /// <summary>
                /// Numbers convert with non-zero as true. Strings must read true or false, so the
                /// string "1" falls to the false default.
                /// </summary>
                public static bool ToBoolean(object obj)
                {
                    if (obj != null)
                    {
                        try
                        {
                            return Convert.ToBoolean(obj);
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    return false;
                }
                /// <summary>
                /// A null row yields DateTime.Now, not the MinValue that ToDateTime gives for null.
                /// A column name the row lacks throws from the indexer, outside any catch.
                /// </summary>
                public static DateTime GetDateTimeFromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToDateTime(dr[columnName]);
                    }
                    return DateTime.Now;
                }

                public static int GetInt32FromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToInt32(dr[columnName]);
                    }
                    return 0;
                }

                public static double GetDoubleFromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToDouble(dr[columnName]);
                    }
                    return 0.0;
                }

                public static string GetStringFromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToString(dr[columnName]);
                    }
                    return "";
                }

                public static long GetInt64FromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToInt64(dr[columnName]);
                    }
                    return -9223372036854775808L;
                }

                public static bool GetBooleanFromRow(DataRow dr, string columnName)
                {
                    if (dr != null)
                    {
                        return ToBoolean(dr[columnName]);
                    }
                    return false;
                }

                /// <summary>
                /// DBNull becomes an empty string through Convert.ToString, so null and DBNull both
                /// read as "".
                /// </summary>
                public static string ToString(object myObject)
                {
                    return (myObject == null) ? "" : Convert.ToString(myObject);
                }
               
            }
}
