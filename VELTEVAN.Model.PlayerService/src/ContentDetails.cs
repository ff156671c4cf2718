using System;
using System.Runtime.Serialization;

namespace VELTEVAN.Model.PlayerService
{
    /// <summary>
    /// The content the player service loads or has loaded
    /// </summary>
    [DataContract(Namespace = "playback.example")]
    public class ContentDetails
    {
        /// <summary>
        /// The files of the content
        /// </summary>
        [DataMember]
        public string[] Files { get; set; }
    }

    /// <summary>
    /// The error a player service operation failed with
    /// </summary>
    [DataContract(Namespace = "playback.example")]
    public class ErrorDetail
    {
        /// <summary>
        /// The error's code
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// The error's text
        /// </summary>
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
