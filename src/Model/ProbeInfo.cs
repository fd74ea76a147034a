/*
 * Holds one record as strings plus an integer Id; the Data_Login grid binds its columns to these
 * property names.
 */
namespace DataTest.Model
{
    /// <summary>
    /// One record of a data file: "date,time,probe:,temp[,humi],".
    /// </summary>
    public class ProbeInfo
    {
        public int Id { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Probename { get; set; }
        public string Temp { get; set; }
        public string Humi { get; set; }
        public string Probetype { get; set; }
        /// <summary>
        /// Joins Date and Time with a space on each read.
        /// </summary>
        public string Datetime { get { return Date + " " + Time; } }
    }
}
