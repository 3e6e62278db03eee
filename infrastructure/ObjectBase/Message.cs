namespace HomeTrading.ObjectBase
{
    /// <summary>
    /// A call to a back-office function, sent as JSON.
    /// </summary>
    public class Message
    {
        public string FunctionName { get; set; }

        public object[] Parms { get; set; }

        public string ComputerName { get; set; }

        public string IpAddress { get; set; }
    }
}
