namespace Factory_tool_ralsaria
{
    /// <summary>
    /// The CMW500 call box: the RFtest placeholders over its SCPI.
    /// </summary>
    class CMW500 : RFtest
    {
        public CMW500(Ralsaria rf_form)
            : base(rf_form)
        {
        }
    }
}
