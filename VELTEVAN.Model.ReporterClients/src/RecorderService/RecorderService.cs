namespace VELTEVAN.Model.ReporterClients.RecorderService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="raldaro.com", ConfigurationName="RecorderService.IRecorderSubscribe", CallbackContract=typeof(VELTEVAN.Model.ReporterClients.RecorderService.IRecorderSubscribeCallback))]
    public interface IRecorderSubscribe {

        [System.ServiceModel.OperationContractAttribute(Action="raldaro.com/IRecorderSubscribe/Subscribe", ReplyAction="raldaro.com/IRecorderSubscribe/SubscribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Model.ReporterClients.RecorderService.ErrorDetail), Action="raldaro.com/IRecorderSubscribe/SubscribeErrorDetailFault", Name="ErrorDetail")]
        void Subscribe(string recorder, VELTEVAN.Model.ReporterClients.RecorderService.EventTypeFlags flags);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="raldaro.com/IRecorderSubscribe/Subscribe", ReplyAction="raldaro.com/IRecorderSubscribe/SubscribeResponse")]
        System.IAsyncResult BeginSubscribe(string recorder, VELTEVAN.Model.ReporterClients.RecorderService.EventTypeFlags flags, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="raldaro.com/IRecorderSubscribe/Unsubscribe", ReplyAction="raldaro.com/IRecorderSubscribe/UnsubscribeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Model.ReporterClients.RecorderService.ErrorDetail), Action="raldaro.com/IRecorderSubscribe/UnsubscribeErrorDetailFault", Name="ErrorDetail")]
        void Unsubscribe(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="raldaro.com/IRecorderSubscribe/Unsubscribe", ReplyAction="raldaro.com/IRecorderSubscribe/UnsubscribeResponse")]
        System.IAsyncResult BeginUnsubscribe(string recorder, System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="raldaro.com/IRecorderSubscribe/IsSubscribed", ReplyAction="raldaro.com/IRecorderSubscribe/IsSubscribedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Model.ReporterClients.RecorderService.ErrorDetail), Action="raldaro.com/IRecorderSubscribe/IsSubscribedErrorDetailFault", Name="ErrorDetail")]
        bool IsSubscribed(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="raldaro.com/IRecorderSubscribe/IsSubscribed", ReplyAction="raldaro.com/IRecorderSubscribe/IsSubscribedResponse")]
        System.IAsyncResult BeginIsSubscribed(string recorder, System.AsyncCallback callback, object asyncState);
        
        bool EndIsSubscribed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="raldaro.com/IRecorderSubscribe/UnsubscribeAll", ReplyAction="raldaro.com/IRecorderSubscribe/UnsubscribeAllResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VELTEVAN.Model.ReporterClients.RecorderService.ErrorDetail), Action="raldaro.com/IRecorderSubscribe/UnsubscribeAllErrorDetailFault", Name="ErrorDetail")]
        void UnsubscribeAll();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="raldaro.com/IRecorderSubscribe/UnsubscribeAll", ReplyAction="raldaro.com/IRecorderSubscribe/UnsubscribeAllResponse")]
        System.IAsyncResult BeginUnsubscribeAll(System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribeAll(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IRecorderSubscribeCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordingStarted")]
        void OnRecordingStarted(string recorder, string user);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordingStopped")]
        void OnRecordingStopped(string recorder, System.DateTime time, int code, string message);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordTimeChanged")]
        void OnRecordTimeChanged(string recorder, System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordLabelChanged")]
        void OnRecordLabelChanged(string recorder, string label);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordDateChanged")]
        void OnRecordDateChanged(string recorder, System.DateTime time);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnSealedStateChanged")]
        void OnSealedStateChanged(string recorder, bool isSealed, string sealedFolder);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnLiveListeningStarted")]
        void OnLiveListeningStarted(string recorder);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnLiveListeningStopped")]
        void OnLiveListeningStopped(string recorder, System.DateTime time, int code, string message);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnInputLevels")]
        void OnInputLevels(string recorder, System.DateTime time, long durationMs, short[] levels);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnRecordLevels")]
        void OnRecordLevels(string recorder, System.DateTime time, long durationMs, short[] levels);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnInputLost")]
        void OnInputLost(string recorder, int channel);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnInputRecovered")]
        void OnInputRecovered(string recorder, int channel);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="raldaro.com/IRecorderSubscribe/OnHeartbeat")]
        void OnHeartbeat();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurrenceType", Namespace="http://schemas.datacontract.org/2004/07/VELTEVAN.Model.ReporterService")]
    public enum RecurrenceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Once = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fortnightly = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monthly = 4,
    }
}
