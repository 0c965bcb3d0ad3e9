namespace com.pridalin.freedom.util.reports
{
	using System;

    [Serializable()]
    public class StatisticsEvent : Event
    {
        private StatisticsManager statisticManager;
        public virtual StatisticsManager StatisticsManager
        {
            get
            {
                return statisticManager;
            }
        }
		
		public StatisticsEvent()
		{
		}
		
        public StatisticsEvent(System.String source, System.String mess, System.Object[] params_Renamed, System.String file, StatisticsManager statMan)
            : base(0, 3, source, mess, params_Renamed, file, 0)
        {
		    statisticManager = statMan;
	    }
	}
}
