/*
 * Defines the WCF service contract for remotely controlling a player: loading and unloading
 * content, setting, reading and ranging playback, and pausing or resuming it. Every operation
 * declares ErrorDetail as a typed fault, so service-side failures reach clients as
 * FaultException<ErrorDetail>. The PlaybackState data contract gives its members explicit numeric
 * values.
 */
using VELTEVAN.Configuration;
using System;
using System.Net.Security;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VELTEVAN.Model.PlayerService
{
    /// <summary>
    /// Interface to player service
    /// </summary>
    [ServiceContract(
        Namespace = "playback.example"
    )]
    public interface IPlayerControl
    {
        /// <summary>
        /// Only this operation demands EncryptAndSign, so the binding must support message
        /// protection. Otherwise WCF rejects the contract when the service or channel opens.
        /// </summary>
        [OperationContract(
            ProtectionLevel= ProtectionLevel.EncryptAndSign
        )]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void LoadContent(
            ContentDetails details
        );

        /// <summary>
        /// The requested state and a time are sent together in a single call.
        /// </summary>
        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void SetPlayState(
            DateTime playTime, 
            PlaybackState state
        );

        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void Play();

        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        DateTime Pause();

        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void ChangeRange(
            DateTime? rangeStart, 
            DateTime? rangeEnd
        );

        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void UnloadContent();

        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        ContentDetails GetContentDetails();

        /// <summary>
        /// In WCF, out parameters travel back in the reply message, so one call returns the time,
        /// state, error code and message together.
        /// </summary>
        [OperationContract]
        [FaultContractAttribute(typeof(ErrorDetail))]
        void GetPlayState(
            out DateTime playTime, 
            out PlaybackState state,
            out int playError,
            out string errorMessage
        );
    }

    /// <summary>
    /// Playback state
    /// </summary>
    [DataContract(Namespace = "playback.example")]
    public enum PlaybackState
    {
        /// <summary>
        /// Pause plackback.
        /// </summary>
        [EnumMember]
        Pause = 0,
        /// <summary>
        /// Play playback.
        /// </summary>
        [EnumMember]
        Play = 1,
        /// <summary>
        /// Fast forward playback.
        /// </summary>
        [EnumMember]
        FastForward = 2,
        /// <summary>
        /// Rewind playback.
        /// </summary>
        [EnumMember]
        Rewind = 3
    }
}
