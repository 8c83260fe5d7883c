namespace GCYSY.Model
{
    /// <summary>
    /// The token result JSON of the number-authentication SDK: 600000 carries a login token,
    /// 600024 means the environment check passed.
    /// </summary>
    public class AliyunResponse
    {
        public int Code { get; set; }

        public string Token { get; set; }
    }
}
