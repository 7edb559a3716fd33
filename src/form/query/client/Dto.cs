using System.Collections.Generic;

namespace Tellalio.App.Form.ResultQuery
{
    /// <summary>
    /// Submit Detail (Options)
    /// </summary>
    public class ResultDetail
    {
        /// <summary>
        /// Tenant ID
        /// </summary>
        public string TenantId { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// Option Detail
        /// </summary>
        public List<ResultOption> Options { get; set; }

    }
    /// <summary>
    /// Submit Lead Detail
    /// </summary>
    public class LeadDetail
    {
        /// <summary>
        /// Tenant ID
        /// </summary>
        public string TenantId { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// Details
        /// </summary>
        public Dictionary<string,string> Details { get; set; }

    }
    /// <summary>
    /// Chosen Option
    /// </summary>
    public class ResultOption
    {
        /// <summary>
        /// field id
        /// </summary>
        public long FieldId { get; set; }
        /// <summary>
        /// option id
        /// </summary>
        public long OptionId { get; set; }
    }
    /// <summary>
    /// query condition
    /// </summary>
    public class ResultQueryCondition
    {
        /// <summary>
        /// form id
        /// </summary>
        public long FormId { get; set; }
        /// <summary>
        /// result id
        /// </summary>
        public long ResultId { get; set; }
    }
}
