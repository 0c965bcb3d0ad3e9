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
		
        public StatisticsEvent(System.String source, System.String mess, System.Object[] data, System.String file, StatisticsManager statMan)
            : base(Event.PROGRESS, Event.INFORMATION, source, mess, data, file, 0)
        {
		    statisticManager = statMan;
	    }
	}
}
