/*
 * Converts raw values from DataRow columns into ints, floats, doubles, bools and strings without
 * throwing, and escapes text for SQL literals. Each converter maps DBNull, failed conversions and,
 * for floating types, infinity or NaN to a fixed fallback. A failure records its exception message
 * in the shared lastErr field.
 */
using System;

namespace UIDataManage
{
    public class ValueConvert
    {
        public static readonly float INVALID_FLOAT_VALUE = 0.0f;
        public static readonly int INVALID_INT_VALUE = 0;

        /// <summary>
        /// 保存最近一次执行中的错误结果信息
        /// </summary>
        public static string lastErr = "";

        /// <summary>
        /// 把数据库中takevalue后的结果转换成int
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ValueToInt32(object obj)
        {
            try
            {
                // DBNull gives 0 without touching lastErr. A value outside the int range, such as
                // the Int64 5000000000, throws OverflowException and also yields 0, with lastErr
                // set.
                if (obj == DBNull.Value)
                {
                    return 0;
                }
                return Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                lastErr = ex.Message;
                return ValueConvert.INVALID_INT_VALUE;
            }
        }

        /// <summary>
        /// 把数据库中takevalue后的结果转换成浮点float
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static float ValueToSingle(object obj)
        {
            try
            {
                // There is no DBNull check here: Convert.ToSingle throws on DBNull, so it lands in
                // the catch and returns 0 with lastErr set.
                float value = Convert.ToSingle(obj);
                if (float.IsInfinity(value) || float.IsNaN(value))
                {
                    return ValueConvert.INVALID_FLOAT_VALUE;
                }
                return value;
            }
            catch (Exception ex)
            {
                lastErr = ex.Message;
                return ValueConvert.INVALID_FLOAT_VALUE;
            }
        }

        /// <summary>
        /// 把数据库中takevalue后的结果转换成浮点double
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double ValueToDouble(object obj)
        {
            try
            {
                if (obj == DBNull.Value)
                {
                    return 0;
                }
                double value = Convert.ToDouble(obj);
                if (double.IsInfinity(value) || double.IsNaN(value))
                {
                    // INVALID_FLOAT_VALUE is a float 0, widened to 0.0 for the double result.
                    return ValueConvert.INVALID_FLOAT_VALUE;
                }
                return value;
            }
            catch (Exception ex)
            {
                lastErr = ex.Message;
                return ValueConvert.INVALID_FLOAT_VALUE;
            }
        }

        /// <summary>
        /// 把数据库中takevalue后的结果转换成布尔bool
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ValueToBool(object obj)
        {
            try
            {
                if (obj == DBNull.Value)
                {
                    return false;
                }
                // Convert.ToBoolean parses "True" or "false" text in any case and treats nonzero
                // numbers as true. Text such as "1" throws FormatException and gives false.
                return Convert.ToBoolean(obj);
            }
            catch (Exception ex)
            {
                lastErr = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 把数据库中takevalue后的结果转换成string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ValueToString(object obj)
        {
            try
            {
                // DBNull.ToString gives an empty string. A null reference throws, and the catch
                // turns it into an empty string as well.
                return obj.ToString();
            }
            catch (Exception ex)
            {
                lastErr = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToSqlText(string value)
        {
            // Doubles each single quote so the text can sit inside '...' in the SQL the entities
            // build, so it's becomes it''s. null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
