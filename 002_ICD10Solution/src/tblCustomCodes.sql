CREATE TABLE [tblCustomCodes] (
    [IDNum] INTEGER PRIMARY KEY,
    [Code] TEXT,
    [Description] TEXT,
    [Type] TEXT,
    [Fee] DOUBLE,
    [Level1] TEXT,
    [Level2] TEXT,
    [Validation] INTEGER NOT NULL DEFAULT 0 CHECK ([Validation] IN (0, 1)),
    [CustomInfo1] TEXT
);
