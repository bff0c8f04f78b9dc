/*
 * Lists the value kinds a property may take; Integer and Decimal reuse Long's 3 and Double's 4.
 */
namespace WelsaDex.Api
{
    public enum PropertyType
    {
        None = 0,
        String = 1,
        Boolean = 2,
        Long = 3,
        Double = 4,
        DateTime = 5,
        Integer = Long,
        Decimal = Double
    }
}
