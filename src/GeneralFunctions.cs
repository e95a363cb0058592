/*
 * Formats a DateTime as year-first 24-hour text and doubles single quotes so a value can sit
 * inside an SQL string literal.
 */
using System;

namespace User_Management_3_0
{
    public class GeneralFunctions
    {
        public string TranslateDateTime(DateTime dtValue)
        {
            return dtValue.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public string ReplaceStr1(string strValue)
        {
            return strValue.Replace("'", "''");
        }
    }
}
