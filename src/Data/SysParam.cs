namespace DortaDor.Data
{
    /// <summary>
    /// One system setting; a complex value holds two digits in one number.
    /// </summary>
    public class SysParam
    {
        public int Id { get; set; }
        public string ParamName { get; set; }
        public decimal ParamValue { get; set; }
        public bool IsComplex { get; set; }
        public bool IsIntegerValue { get; set; }
    }
}
