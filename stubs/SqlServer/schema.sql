-- Stand-in for the tables of the other plant software's SQL Server databases: only the columns that
-- UserAuditTrial.cs names. Counter and ID are integers, as the library orders by them.
CREATE TABLE EVENT(RecordID, ParentID, SequenceNumber, MessageText, ChainTime, TimeStmp, Audience, Severity, Verbosity, Location, Provider, UserID, UserFullName);
CREATE TABLE MsArcLong(Counter INTEGER, DateTime, MsgNr, Ms, state, TimeDiff, Flags1, PValueUsed, Computername, Application, Username, Comment, Instance,
  PValue1, PValue2, PValue3, PValue4, PValue5, PValue6, PValue7, PValue8, PValue9, PValue10,
  PText1, PText2, PText3, PText4, PText5, PText6, PText7, PText8, PText9, PText10,
  CrForeColor, CrBackColor, AG_NR, CPU_NR, Priority, Class, Type, AP_type, AP_name, AP_par, InfoText, AlarmTag, AckType, Params);
CREATE TABLE AlgRtTextsENU(Counter INTEGER, Text1, Text2, Text3, Text4, Text5, Text6, Text7, Text8, Text9, Text10, ServerID, ClassName, TypeName, StateText,
  CmtText1, CmtText2, CmtText3, CmtText4, CmtText5, CmtText6, CmtText7, CmtText8, CmtText9, CmtText10);
CREATE TABLE CL_TRAILDATA(ID INTEGER PRIMARY KEY, Counter, ProjectID, ProjectName, DateTime, TimeZoneOffset, WindowsUser, ApplicationUser, ComputerName,
  CategoryID, SubCategoryID, TargetID, TargetName, SpecificChangeID, ModificationID, OldValue, NewValue, OperatorMsgID, Reason, AuditType,
  TrackingCheckSum, LocalIPAddress, RemoteIPAddress, ProductName, ApplicationName);
