namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// One reply of the back-end: {"status":10000,"message":"SUCCESS","data":...}. Data is the
    /// raw JSON of the "data" member, Body the whole reply; a transport failure gives status -1.
    /// </summary>
    public class CommonResult
    {
        public const int SuccessStatus = 10000;

        public int Status { get; set; }
        public string Message { get; set; }
        public string Data { get; set; }
        public string Body { get; set; }

        public bool IsSuccess
        {
            get { return Status == SuccessStatus; }
        }

        public override string ToString()
        {
            return Body;
        }
    }
}
