CREATE TABLE UserAuditTrail(LogDateTime TEXT, LoginName TEXT, FormName TEXT, RecordName TEXT, Parameter TEXT, OldValue TEXT, NewValue TEXT, UserComments TEXT);
