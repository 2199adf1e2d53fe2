namespace MyCalManager
{
    /// <summary>
    /// One month of the graph window's monthly chart: its label, e.g. "Mär 2009", and the weight
    /// change within that month.
    /// </summary>
    public class MonthItem
    {
        public MonthItem(string mm_yyyy, int year, int month, decimal weightVarianz)
        {
            this.mm_yyyy = mm_yyyy;
            Year = year;
            Month = month;
            WeightVarianz = weightVarianz;
        }

        public int Month { get; private set; }

        public int Year { get; private set; }

        public string mm_yyyy { get; private set; }

        public decimal WeightVarianz { get; private set; }
    }
}
