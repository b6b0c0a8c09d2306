-- The table clsReadTrans inserts the controller's transactions into.
CREATE TABLE [dbo].[TimeSeriesValue]
(
    [Timestamp] DATETIME NOT NULL,
    [EventName] INT NOT NULL,
    [rValue] FLOAT NOT NULL,
    [bQuality] INT NOT NULL
);
