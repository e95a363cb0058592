/*
 * Writes one audit entry for a change made by the logged-in user into whichever store the global
 * destination setting selects. UserAuditTrial_Create tries the destination codes in the order 0,
 * 5, 1, 2, 3, 4 and builds one SQL text for the first code that matches. Code 0 goes to a local
 * SQLite table, 5 to an event table, 1 to 3 to a paired archive row and text row, and 4 to a trail
 * table. Codes 1 to 4 first read the newest existing row to get the next counter and some copied
 * values, and then insert. Every path reports through its return string, which is empty on success
 * or when no code matches and holds an error message otherwise.
 */
using System;
using System.Text;
using System.Data;

namespace User_Management_3_0{
    /// <summary>
    /// The fields strTemp and exception are instance state that every call overwrites, so after a
    /// call they only reflect that call.
    /// </summary>
    public class UserAuditTrial
    {
        /// <summary>
        /// Helper instances are created once per UserAuditTrial. clsSQLite serves only destination
        /// 0, and clsSQL serves every other destination.
        /// </summary>
        private GeneralFunctions GeneralFunctions = new GeneralFunctions();
        private clsSQLite clsSQLite = new clsSQLite();
        private clsSQL clsSQL = new clsSQL();
        /// <summary>
        /// Each database call sets this through its out parameter. When it is non-null after a
        /// call, its Message becomes the method's return value.
        /// </summary>
        private Exception exception = null;

        /// <summary>
        /// Holds the message text each branch builds just before putting it into a query.
        /// </summary>
        string strTemp = string.Empty;
        public UserAuditTrial()
        {
           
        }

        /// <summary>
        /// Returns an empty string when the entry was written or when Destination_Selected matches
        /// none of the known codes, so callers cannot tell those two cases apart. Otherwise it
        /// returns the database error message, or "CHECK SUM IS NULL" when a lookup returns no
        /// table and no error. In branch 0, record name, parameter, old value, new value and
        /// comments are trimmed, so a null in any of them throws NullReferenceException. In the
        /// message text of the other branches, a null argument simply concatenates as empty.
        /// </summary>
        public string UserAuditTrial_Create(string strFormName,string strRecordName,string strParameter,string strOldValue,string strNewValue,string Comments)
        {
            string strQuery = string.Empty; 
            // This one short is reassigned to each candidate code and compared as text.
            // Destination_Selected must therefore hold the bare digits, for example "3". A value
            // such as "03" or " 3" matches nothing, and the method writes nothing.
            short intAudit_Destination = 0;
            // Next counter for the archive branches. It stays 1 when the archive table has no
            // rows.
            long intCounter = 1;

            // Code 0 is checked first and writes to the local SQLite UserAuditTrail table.
            if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
            {
                strQuery = " INSERT INTO UserAuditTrail(LogDateTime,LoginName,FormName,RecordName,Parameter,OldValue,NewValue,UserComments) ";
                // The timestamp comes from GeneralFunctions.TranslateDateTime instead of the
                // offset-shifted format the SQL branches use. The form name is the only argument
                // that is not trimmed before being quoted.
                strQuery = strQuery + Environment.NewLine + " VALUES ('" + GeneralFunctions.TranslateDateTime(DateTime.Now) + "','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName ) + "'";
                strQuery = strQuery + ",'" + GeneralFunctions.ReplaceStr1(strFormName) + "','" + GeneralFunctions.ReplaceStr1(strRecordName.Trim()) + "','" + GeneralFunctions.ReplaceStr1(strParameter.Trim()) + "','" + GeneralFunctions.ReplaceStr1(strOldValue.Trim()) + "'";
                strQuery = strQuery + ",'" + GeneralFunctions.ReplaceStr1(strNewValue.Trim()) + "','" + GeneralFunctions.ReplaceStr1(Comments.Trim()) + "')";
                clsSQLite.InsertSQLLiteRecordQuery(strQuery, null, out exception);
                if (exception != null) return exception.Message; return string.Empty;
            }
            else
            {
                // Code 5 is tested second, before codes 1 to 4.
                intAudit_Destination = 5;
                if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
                {
                    // Unlike the archive branches, this message always includes all five parts,
                    // even when the old value is empty.
                    strTemp = " Record Name: -" + strRecordName +
                                   ", Parameter: -" + strParameter +
                                   ", Old Value: -" + strOldValue +
                                   ", New Value: -" + strNewValue +
                                    ", Comments: -" + Comments;

                    strQuery = "INSERT INTO EVENT([RecordID],[ParentID],[SequenceNumber],[MessageText],[ChainTime],[TimeStmp],[Audience],[Severity],[Verbosity],[Location],[Provider],[UserID],[UserFullName])";
                    // Each call gets a new GUID as RecordID. ChainTime and TimeStmp both receive
                    // local time shifted by intOffset minutes, and the milliseconds are written as
                    // literal zeros. For example, 14:30:15.678 with an offset of -60 is written as
                    // 13:30:15.000. Location holds the DNS host name, and UserFullName is left
                    // empty.
                    strQuery = strQuery + System.Environment.NewLine + " VALUES('" + Guid.NewGuid().ToString() + "','00000000-0000-0000-0000-000000000000','0','" + GeneralFunctions.ReplaceStr1(strTemp) + "','" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "','" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "','4','4','0','" + GeneralFunctions.ReplaceStr1(System.Net.Dns.GetHostName()) + "','FactoryTalk View Studio','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','') ";
                    clsSQL.ExcuteNonSQL(strQuery, null, out exception);
                    if (exception != null) return exception.Message; return string.Empty;
                }
                else
                {
                    // Code 1 writes an archive row plus its matching text row.
                    intAudit_Destination = 1;
                    if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
                    {
                        // Reads only the newest archive row, both to continue its counter and to
                        // reuse its computer name.
                        strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";
                        DataTable dtCheckSum = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                        // A failed lookup returns before anything is inserted.
                        if (exception != null)
                        {
                            if (dtCheckSum != null) dtCheckSum.Dispose();
                            return exception.Message;
                        }
                            
                        if (dtCheckSum == null) return "CHECK SUM IS NULL";
                        // The next counter is the newest Counter plus one, so 41 becomes 42. A
                        // null Counter value makes Convert.ToInt64 throw, and nothing here catches
                        // it.
                        if (dtCheckSum.Rows.Count > 0) intCounter = Convert.ToInt64(dtCheckSum.Rows[0]["Counter"]) + 1;
                        if (dtCheckSum != null) dtCheckSum.Dispose();
                        strTemp = " Record Name: -" + strRecordName +
                                    ", Parameter: -" + strParameter +
                                     ", Comments: -" + Comments;

                        // The computer name comes from the newest archive row, or from the local
                        // machine name when the table is empty. Comments go into the Comment
                        // column unchanged apart from ReplaceStr1. All the PValue, PText and
                        // remaining columns are filled with empty strings.
                        strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('" + intCounter.ToString() + "', '" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows.Count > 0 ? dtCheckSum.Rows[0]["ComputerName"].ToString() : System.Environment.MachineName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";
                        
                        // The old-value part is left out when the old value is empty, so a newly
                        // set value reads as parameter and new value only.
                        if (strOldValue == string.Empty)
                            strTemp = " Record Name: -" + strRecordName +
                                    ", Parameter: -" + strParameter +
                                    ", New Value: -" + strNewValue;
                        else
                            strTemp = " Record Name: -" + strRecordName +
                                     ", Parameter: -" + strParameter +
                                     ", Old Value: -" + strOldValue +
                                    ", New Value: -" + strNewValue;

                        // Appended after a semicolon so both inserts go out in one call with the
                        // same counter, which ties the text row to the archive row. In this branch
                        // the message goes into Text3 and the comments into Text6.
                        strQuery = strQuery  + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + intCounter.ToString() + "', '', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '0', 'Operator message class', '', '', '', '" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', 'Operator Message', 'IN', '', '', '', '', '', '', '', '', '', '')";
                                              
                        clsSQL.ExcuteNonSQL(strQuery, null, out exception);
                        if (exception != null) return exception.Message;  return string.Empty;
                    }
                    else
                    {
                        // Code 2 builds the same pair of rows as code 1. The difference is that
                        // the message text goes into Text1 instead of Text3.
                        intAudit_Destination = 2;
                        if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
                        {//Alarm and Event Archive Database
                            string strMachineName = System.Environment.MachineName;

                            strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";
                            DataTable dtCheckSum = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                            if (exception != null)
                            {
                                if (dtCheckSum != null) dtCheckSum.Dispose();
                                return exception.Message;
                            }

                            if (dtCheckSum == null) return "CHECK SUM IS NULL";

                            if (dtCheckSum.Rows.Count > 0) {
                                intCounter = Convert.ToInt64(dtCheckSum.Rows[0]["Counter"]) + 1;
                                // When the table has rows, the newest row's computer name replaces
                                // the local machine name. Otherwise strMachineName stays
                                // Environment.MachineName.
                                strMachineName = dtCheckSum.Rows[0]["ComputerName"].ToString() ?? "";
                            }
                            if (dtCheckSum != null) dtCheckSum.Dispose();

                            strTemp = " Record Name: -" + strRecordName +
                                        ", Parameter: -" + strParameter +
                                         ", Comments: -" + Comments;

                            strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('" + intCounter.ToString() + "', '" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(strMachineName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                            if (strOldValue == string.Empty)
                                strTemp = " Record Name: -" + strRecordName +
                                        ", Parameter: -" + strParameter +
                                        ", New Value: -" + strNewValue;
                            else
                                strTemp = " Record Name: -" + strRecordName +
                                         ", Parameter: -" + strParameter +
                                         ", Old Value: -" + strOldValue +
                                        ", New Value: -" + strNewValue;

                            // The message goes into Text1 and Text3 stays empty, which is the
                            // reverse of branch 1.
                            strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + intCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '', '0', 'Operator message class', '', '', '', '" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', 'Operator Message', 'IN', '', '', '', '', '', '', '', '', '', '')";

                            clsSQL.ExcuteNonSQL(strQuery, null, out exception);
                            if (exception != null) return exception.Message; return string.Empty;
                        }
                        else
                        {
                            // Code 3 uses the same counter lookup and archive row, but a different
                            // layout for the text row.
                            intAudit_Destination = 3;
                            if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
                            {// Archive Database
                                string strMachineName = System.Environment.MachineName;
                                strQuery = "Select Top 1 [Counter],ComputerName From MsArcLong Order By Counter Desc";
                                DataTable dtCheckSum = clsSQL.GetDatatableSQL(strQuery,null, out exception);
                                if (exception != null)
                                {
                                    if (dtCheckSum != null) dtCheckSum.Dispose();

                                    return exception.Message;
                                }
                                if (dtCheckSum == null) return "CHECK SUM IS NULL";

                                if (dtCheckSum.Rows.Count > 0)
                                {
                                    intCounter = Convert.ToInt64(dtCheckSum.Rows[0]["Counter"]) + 1;
                                    strMachineName = dtCheckSum.Rows[0]["ComputerName"].ToString() ?? "";
                                }
                                if (dtCheckSum != null) dtCheckSum.Dispose();

                                strTemp = " Record Name: -" + strRecordName +
                                            ", Parameter: -" + strParameter +
                                             ", Comments: -" + Comments;

                                strQuery = "Insert into [MsArcLong] (Counter, DateTime, MsgNr, Ms,state,TimeDiff ,Flags1 ,PValueUsed,Computername,Application,Username,Comment,Instance,[PValue1] ,[PValue2],[PValue3],[PValue4],[PValue5],[PValue6],[PValue7],[PValue8],[PValue9],[PValue10],[PText1],[PText2],[PText3],[PText4],[PText5],[PText6],[PText7],[PText8],[PText9],[PText10],[CrForeColor],[CrBackColor] ,[AG_NR] ,[CPU_NR] ,[Priority],[Class],[Type],[AP_type] ,[AP_name] ,[AP_par] ,[InfoText] ,[AlarmTag] ,[AckType] ,[Params]) Values('" + intCounter.ToString() + "', '" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "', '2000000','60',1,0,0,0,'" + GeneralFunctions.ReplaceStr1(strMachineName) + "','User Management 3.0','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','','' )";

                                if (strOldValue == string.Empty)
                                    strTemp = " Record Name: -" + strRecordName +
                                            ", Parameter: -" + strParameter +
                                            ", New Value: -" + strNewValue;
                                else
                                    strTemp = " Record Name: -" + strRecordName +
                                             ", Parameter: -" + strParameter +
                                             ", Old Value: -" + strOldValue +
                                            ", New Value: -" + strNewValue;

                                // Text1 holds the message, Text3 the login name, Text4 the
                                // computer name and Text5 the comments. The class, type and state
                                // texts also differ from branches 1 and 2.
                                strQuery = strQuery + ";Insert into [AlgRtTextsENU] (Counter,Text1,Text3,ServerID,ClassName,Text2 ,Text4,Text5,Text6,Text7,Text8,Text9,Text10,TypeName,StateText,CmtText1,CmtText2,CmtText3,CmtText4,CmtText5,CmtText6,CmtText7,CmtText8,CmtText9,CmtText10) Values('" + intCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(strTemp) + "', '" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "', '0', 'System, without acknowledgment', '', '" + GeneralFunctions.ReplaceStr1(strMachineName) + "', '" + GeneralFunctions.ReplaceStr1(Comments) + "', '', '', '', '', '', 'Operator input messages', 'came in', '', '', '', '', '', '', '', '', '', '')";
                                
                                clsSQL.ExcuteNonSQL(strQuery, null, out exception);
                                if (exception != null) return exception.Message; return string.Empty;
                            }
                            else
                            {
                                // Code 4 is the last candidate. Any other setting falls through to
                                // the empty-string return, and nothing is written.
                                intAudit_Destination = 4;
                                if (intAudit_Destination.ToString() == User_Management_3_0.clsDeclaration.Destination_Selected)
                                {
                                    // Counter for the trail table, kept separate from the archive
                                    // counter. It starts at 1 when the table is empty.
                                    long intCSCounter = 1;
                                    // Orders by ID but reads the counter from the Counter column.
                                    // Its other columns are also copied into the new entry.
                                    strQuery = "Select Top 1 * From CL_TRAILDATA Order By ID Desc";
                                    DataTable dtCheckSum = clsSQL.GetDatatableSQL(strQuery, null, out exception);
                                    if (exception != null)
                                    {
                                        if (dtCheckSum != null) dtCheckSum.Dispose();
                                        return exception.Message;
                                    }
                                    if (dtCheckSum == null) return "CHECK SUM IS NULL";

                                    // Counter is read as a double and then truncated, so 7 becomes
                                    // 8, and 7.9 also becomes 8. When the table is empty, a blank
                                    // row is added so that the Rows[0] reads below still work; its
                                    // null columns turn into empty text.
                                    if (dtCheckSum.Rows.Count > 0) intCSCounter = (long)Convert.ToDouble(dtCheckSum.Rows[0]["Counter"]) + 1;
                                    else dtCheckSum.Rows.Add(dtCheckSum.NewRow());
                                    if (dtCheckSum != null) dtCheckSum.Dispose();

                                    // Takes the first address the host-name lookup returns,
                                    // whichever address family comes first.
                                    string strLocalPC = System.Net.Dns.GetHostByName(System.Environment.MachineName).AddressList[0].ToString();

                                    // Same old-value rule as the archive branches: the old value
                                    // is omitted when empty.
                                    if (strOldValue == string.Empty)
                                        strTemp = " Record Name: -" + strRecordName +
                                                ", Parameter: -" + strParameter +
                                                ", New Value: -" + strNewValue;
                                    else
                                        strTemp = " Record Name: -" + strRecordName +
                                                 ", Parameter: -" + strParameter +
                                                 ", Old Value: -" + strOldValue +
                                                ", New Value: -" + strNewValue;

                                    // Copies the project, time zone, computer name, category and
                                    // change identifiers from the newest trail row, so the new
                                    // entry carries that row's context. The login name is used as
                                    // both the Windows user and the application user, and the
                                    // trailing columns are filled with empty strings.
                                    strQuery = "INSERT INTO CL_TRAILDATA([Counter],[ProjectID],[ProjectName],[DateTime],[TimeZoneOffset],[WindowsUser],[ApplicationUser],[ComputerName],[CategoryID],[SubCategoryID],[TargetID],[TargetName],[SpecificChangeID],[ModificationID],[OldValue],[NewValue],[OperatorMsgID],[Reason],[AuditType],[TrackingCheckSum],LocalIPAddress,RemoteIPAddress,ProductName,ApplicationName) Values('" + intCSCounter.ToString() + "', '" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["ProjectID"].ToString()) + "', '" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["ProjectName"].ToString()) + "', '" + DateTime.Now.AddMinutes(User_Management_3_0.clsDeclaration.intOffset).ToString("yyyy-MM-dd HH:mm:ss.000") + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["TimeZoneOffset"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(User_Management_3_0.clsDeclaration.LoginName) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["ComputerName"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["SubCategoryID"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["TargetID"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["TargetID"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(strTemp) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["SpecificChangeID"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(dtCheckSum.Rows[0]["ModificationID"].ToString()) + "','" + GeneralFunctions.ReplaceStr1(strOldValue) + "','" + GeneralFunctions.ReplaceStr1(strNewValue) + "','" + GeneralFunctions.ReplaceStr1(Comments) + "','" + GeneralFunctions.ReplaceStr1(strLocalPC) + "','','','','','','' )";
                                   
                                    // Nothing runs between the counter read and this insert. If
                                    // two writers run at the same time, both can compute the same
                                    // counter value.
                                    clsSQL.ExcuteNonSQL(strQuery, null, out exception);
                                    if (exception != null) return exception.Message;  return string.Empty;
                                }
                                else
                                    return string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the SHA-1 digest of the UTF-8 bytes of strvalue as 40 uppercase hexadecimal
        /// characters. A null argument throws ArgumentNullException from GetBytes.
        /// </summary>
        public string GenerateHashCode(string strvalue)
        {
            System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();
            byte[] ByteArrayData = System.Text.Encoding.UTF8.GetBytes(strvalue);
            byte[] HashedPassword = sha1.ComputeHash(ByteArrayData, 0, ByteArrayData.Length);
            // BitConverter.ToString yields pairs joined by dashes, such as "0A-1B-…", and removing
            // the dashes leaves one continuous hex string.
            return BitConverter.ToString(HashedPassword).Replace("-", "");
        }
    }
}
