namespace WelsaDex.Web
{
    public enum Area
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps each region's number.
        /// </summary>
        NorthAmerica = 0,           // Utah, United States
        WesternEurope = 1,          // Ireland
        AsiaPacific = 2,            // Singapore
        Australia = 3,              // Sydney, Australia
        Japan = 4,                  // Tokyo, Japan
        SouthAmerica = 5,              // Brazil
    }
}
