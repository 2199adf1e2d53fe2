/*
 * A plain data holder that pairs a name with a settable checked flag.
 */
namespace MyCalManager
{
    public class Database
    {
        public string Name { get; set; }
        public bool isChecked { get; set; }
    }
}
