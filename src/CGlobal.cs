namespace SeekCamMon
{
    public class CGlobal
    {
        /// <summary>
        /// One alarm row. AlarmUpLow: 0 is Over, 1 is Under; AlarmHold: 0 is Clear, 1 is Hold.
        /// </summary>
        public struct stAlarm
        {
            public bool AlarmEnable;
            public double AlarmTemp;
            public int AlarmUpLow;
            public int AlarmHold;
            public bool AlarmBeep;
        }

        /// <summary>
        /// Settings shared by Form1 and FormSetting. AlarmTemp holds Max, Min and Point1..3.
        /// </summary>
        public struct stSettings
        {
            public string TempUnit;
            public bool TrendRangeAuto;
            public double TrendRangeMax;
            public double TrendRangeMin;
            public stAlarm[] AlarmTemp;
            public string DataSaveDir;
            public string TempFileName;
            public string VideoFileName;
            public bool SaveTempFile;
            public bool SaveVideoFile;
            public int SaveRecCount;
        }
    }
}
