using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace AvSrvEngine
{
    /// <summary>
    /// The service's duplex contract. Every call except IsUpdateProgressActive is one-way: the
    /// client learns the outcome through IServiceCallback, so a callback sent while a call is being
    /// handled never waits on the client's pending call.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IServiceCallback))]
    public interface IAvServiceEng
    {
        /// <summary>Answered with IServiceCallback.Reply, which the client waits for.</summary>
        [OperationContract(IsOneWay = true)]
        void Init(string clientName);

        /// <summary>Keeps the caller's callback channel; answered with Reply.</summary>
        [OperationContract(IsOneWay = true)]
        void Subscribe(Guid id, string clientName);

        [OperationContract(IsOneWay = true)]
        void UnSubscribe();

        [OperationContract(IsOneWay = true)]
        void KeepAliveClient(string clientName);

        /// <summary>Answered with ReturnSettingsLoaded.</summary>
        [OperationContract(IsOneWay = true)]
        void GetSettingsLoaded();

        /// <summary>Answered with OnAvStateChanged.</summary>
        [OperationContract(IsOneWay = true)]
        void GetState();

        [OperationContract(IsOneWay = true)]
        void SetStateToService(SavapiHelper.SavapiState state);

        /// <summary>Answered with OnOptionsLoaded and the settings table as text.</summary>
        [OperationContract(IsOneWay = true)]
        void GetOptions();

        /// <summary>Reloads the settings from the file at path.</summary>
        [OperationContract(IsOneWay = true)]
        void SetOptions(string path);

        [OperationContract]
        bool IsUpdateProgressActive();

        [OperationContract(IsOneWay = true)]
        void CancelUpdate();

        [OperationContract(IsOneWay = true)]
        void SetApEnabled(bool enable);

        [OperationContract(IsOneWay = true)]
        void ScanFolder(List<string> folders, ScanTypes scanType, RunTypes runType);

        [OperationContract(IsOneWay = true)]
        void AbortScan();

        /// <summary>path: a file written by AvServiceEng.SerializeValues.</summary>
        [OperationContract(IsOneWay = true)]
        void Clean(string path);

        [OperationContract(IsOneWay = true)]
        void CleanFile(FileStatusData data);

        /// <summary>list: "C:" for an empty list, else a file read by AlwaysAllowed.Load.</summary>
        [OperationContract(IsOneWay = true)]
        void UpdateAlwaysAllowed(string list);

        /// <summary>list: a file with one QuarantineItem.QuarantinePath a line.</summary>
        [OperationContract(IsOneWay = true)]
        void RestoreFromQuarantine(string list);

        /// <summary>list: a file with one QuarantineItem.QuarantinePath a line.</summary>
        [OperationContract(IsOneWay = true)]
        void DeleteFromQuarantine(string list);

        /// <summary>list: a file with one HistoryFile.FilePath a line.</summary>
        [OperationContract(IsOneWay = true)]
        void DeleteFromHistory(string list);

        [OperationContract(IsOneWay = true)]
        void ReloadEngine();

        /// <summary>The trial has expired: protection goes off.</summary>
        [OperationContract(IsOneWay = true)]
        void NotifyExpired();

        [OperationContract(IsOneWay = true)]
        void ShutDown();
    }

    /// <summary>What the service tells its subscribed clients.</summary>
    public interface IServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void Reply(string response);

        [OperationContract(IsOneWay = true)]
        void KeepAliveService(string message);

        /// <summary>propertyName "engineState" or "optionsLoaded", propValue a bool as text.</summary>
        [OperationContract(IsOneWay = true)]
        void AvStatesPropertyChanged(string propertyName, string propValue);

        [OperationContract(IsOneWay = true)]
        void ReturnSettingsLoaded(bool settingsLoaded);

        [OperationContract(IsOneWay = true)]
        void OnOptionsLoaded(string result);

        [OperationContract(IsOneWay = true)]
        void OnAvStateChanged(SavapiHelper.SavapiState state);

        [OperationContract(IsOneWay = true)]
        void OnAvPreScan(PreScanFileData data);

        [OperationContract(IsOneWay = true)]
        void OnAvReportProgress(string file, int percentCompleted);

        [OperationContract(IsOneWay = true)]
        void OnAvReportFileStatusData(FileStatusData fileStatus);

        /// <summary>A detection by on-access protection.</summary>
        [OperationContract(IsOneWay = true)]
        void OnAvApReportFileStatusData(FileStatusData fileStatus);

        [OperationContract(IsOneWay = true)]
        void OnAvCleanFileCompleted(FileStatusData data);

        [OperationContract(IsOneWay = true)]
        void OnAvCleanCompleted(string path);

        [OperationContract(IsOneWay = true)]
        void OnQuarantineRestoreProgress(string originalFilePath, int percentCompleted);

        [OperationContract(IsOneWay = true)]
        void OnQuarantineUpdated(bool metadataExists);

        [OperationContract(IsOneWay = true)]
        void OnHistoryCompleted();

        [OperationContract(IsOneWay = true)]
        void OnEngineReloaded();

        [OperationContract(IsOneWay = true)]
        void OnBlockedSite(string siteUrl, string siteIpAdress);

        [OperationContract(IsOneWay = true)]
        void OnWatchdogReset();
    }
}
