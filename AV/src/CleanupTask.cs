/*
 * Runs a cleanup over the entries in Files, either deleting each as a file or, for registry
 * startup entries, deleting the named registry value; subclasses pick which through
 * GetOperationKind and also supply a source kind and name. Execute dispatches on the operation
 * kind, and both paths raise the processed callback once per entry so listeners can follow
 * progress. Two delegate chains hold the processing and processed listeners and are edited with
 * lock-free compare-exchange loops. Registry entries are strings made of a hive prefix, a key path
 * and a value name joined by backslashes, split apart by the protected path helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Microsoft.Win32;

/// <summary>
/// 清理任务：删除文件或注销启动项
/// </summary>
public abstract partial class CleanupTask
{
   /// <summary>
   /// 处理单个文件时调用的委托
   /// </summary>
   /// <param name="fileName"></param>
   /// <param name="task"></param>
   public delegate void FileHandler(string fileName,
                                    CleanupTask task);

   /// <summary>
   /// Listener chains invoked by OnProcessing and OnProcessed; null while no handler is attached.
   /// </summary>
   private FileHandler mfilesProcessingHandler;
   private FileHandler mfilesProcessedHandler;
   /// <summary>
   /// 文件路径列表
   /// </summary>
   public readonly List<string> Files = new List<string>();
   /// <summary>
   /// 总字节数
   /// </summary>
   public long TotalBytes;
   /// <summary>
   /// 执行操作的后台线程
   /// </summary>
   public BackgroundWorker Worker;

   public abstract OperationKind GetOperationKind();

   public abstract SourceKind GetSourceKind();

   public abstract string GetName();

   public CleanupTask(BackgroundWorker bw)
   {
      Worker = bw;
   }

   /// <summary>
   /// Adds a listener without a lock: it combines onto a snapshot and publishes only if the field
   /// still holds that snapshot, otherwise it retries with the value another thread stored, so
   /// concurrent adds are not lost. The other three handler methods repeat this loop on their own
   /// field or with Delegate.Remove.
   /// </summary>
   public void AddProcessingHandler(FileHandler handler)
   {
      FileHandler current = mfilesProcessingHandler;
      FileHandler temp;
      do
      {
         temp = current;
         FileHandler val3 =
            (FileHandler) Delegate.Combine(temp, handler);
         current = Interlocked.CompareExchange(ref mfilesProcessingHandler, val3,
                                               temp);
      }
      while (current != temp);
   }

   public void RemoveProcessingHandler(FileHandler handler)
   {
      FileHandler current = mfilesProcessingHandler;
      FileHandler temp;
      do
      {
         temp = current;
         FileHandler val4 =
            (FileHandler) Delegate.Remove(temp, handler);
         current = Interlocked.CompareExchange(ref mfilesProcessingHandler, val4,
                                               temp);
      }
      while (current != temp);
   }

   public void AddProcessedHandler(FileHandler handler)
   {
      FileHandler current = mfilesProcessedHandler;
      FileHandler temp;
      do
      {
         temp = current;
         FileHandler val3 =
            (FileHandler) Delegate.Combine(temp, handler);
         current = Interlocked.CompareExchange(ref mfilesProcessedHandler, val3,
                                               temp);
      }
      while (current != temp);
   }

   public void RemoveProcessedHandler(FileHandler handler)
   {
      FileHandler current = mfilesProcessedHandler;
      FileHandler temp;
      do
      {
         temp = current;
         FileHandler val4 =
            (FileHandler) Delegate.Remove(temp, handler);
         current = Interlocked.CompareExchange(ref mfilesProcessedHandler, val4,
                                               temp);
      }
      while (current != temp);
   }

   /// <summary>
   /// Subclasses that support reverting must override this; the base throws.
   /// </summary>
   public virtual bool CanRevert()
   {
      throw new NotSupportedException();
   }

   public int FileCount()
   {
      return Files.Count;
   }

   /// <summary>
   /// Disable and Restore are rejected with NotSupportedException and any other unknown kind with
   /// ArgumentOutOfRangeException; when it returns, the result is always 0.
   /// </summary>
   public virtual int Execute()
   {
      switch (GetOperationKind())
      {
         case OperationKind.Unregister:
            CancelFiles(this);
            break;
         case OperationKind.Delete:
            DeleteFiles(this);
            break;
         case OperationKind.Disable:
         case OperationKind.Restore:
            throw new NotSupportedException();
         default:
            throw new ArgumentOutOfRangeException();
      }

      return 0;
   }

   ///<summary>
   ///  删除文件
   ///</summary>
   private void DeleteFiles(CleanupTask command)
   {
      //先删除物理文件
      foreach (string _FileName in Files)
      {
         // Each file is reported as processed right after its delete call, one notification per
         // entry in list order.
         Helper.Helper.DeleteFile(_FileName);
         OnProcessed(_FileName, command);
      }
   }

   ///<summary>
   ///  注销注册表启动项
   ///</summary>
   private void CancelFiles(CleanupTask command)
   {
      // Each entry is handled on its own: any exception, including the one thrown for an
      // unrecognised hive, a missing key (OpenSubKey returns null) or a missing value, is
      // swallowed by the empty catch and the loop moves on.
      foreach (var path in Files)
      {
         try
         {
            // Example: Root\Software\Run\Item is stripped to Software\Run\Item, giving key path
            // Software\Run and value name Item, while the hive is read from the unstripped Root
            // prefix.
            var p = StripHivePrefix(path);
            var regPath = GetKeyPath(p);
            var registryType = GetRegistryHive(path);
            var value = GetValueName(p);

            // The processed notification fires before the registry value is removed, so it is
            // raised even when the deletion below fails.
            OnProcessed(path, command);

            //等待10毫秒
            System.Threading.Thread.Sleep(10);

            switch (registryType)
            {
               case RegistryHive2.Hkcu:
                  Microsoft.Win32.RegistryKey skey;
                  // Opened writable because DeleteValue needs write access; the hive decides
                  // whether HKEY_CURRENT_USER or HKEY_LOCAL_MACHINE is used.
                  skey = Registry.CurrentUser.OpenSubKey(regPath, true);
                  skey.DeleteValue(value);
                  break;
               case RegistryHive2.Hklm:
                  skey = Registry.LocalMachine.OpenSubKey(regPath, true);
                  skey.DeleteValue(value);
                  break;
               case RegistryHive2.Error:
                  throw (new Exception("You can't unregister the startup item!"));
               default:
                  throw new ArgumentOutOfRangeException();
            }
         }
         catch
         {
         }

         // Together with the 10 ms pause, each entry takes at least about 110 ms, so ten entries
         // need more than a second.
         System.Threading.Thread.Sleep(100);
      }
   }

   /// <summary>
   /// Compares the text before the first backslash with two fixed strings using exact,
   /// case-sensitive equality; a path with no backslash, or any other prefix, yields Error.
   /// </summary>
   protected RegistryHive2 GetRegistryHive(string lowerPath)
   {
      var a = lowerPath.IndexOf('\\');
      if (a == -1)
         return RegistryHive2.Error;

      var sub = lowerPath.Substring(0, a);

      if (sub == AVStaticStrings.str_Cores_CancelOperations_7)
         return RegistryHive2.Hkcu;
      if (sub == AVStaticStrings.str_Cores_CancelOperations_8)
         return RegistryHive2.Hklm;

      return RegistryHive2.Error;
   }

   /// <summary>
   /// Returns everything after the last backslash, or the whole string when there is none; a
   /// trailing backslash gives an empty name.
   /// </summary>
   protected string GetValueName(string path)
   {
      var a = path.LastIndexOf('\\');
      if (a == -1)
         return path;

      return path.Substring(a + 1, path.Length - a - 1);
   }

   /// <summary>
   /// 获取注册表父路径
   /// </summary>
   /// <param name="path"></param>
   /// <returns></returns>
   protected string GetKeyPath(string path)
   {
      // Without a backslash the whole input is returned, so key path and value name are then the
      // same string.
      var a = path.LastIndexOf('\\');
      if (a == -1)
         return path;

      return path.Substring(0, a);
   }

   /// <summary>
   /// Drops the hive segment up to and including the first backslash; input without one comes back
   /// unchanged.
   /// </summary>
   protected string StripHivePrefix(string lowerPath)
   {
      var a = lowerPath.IndexOf('\\');
      if (a == -1)
         return lowerPath;

      return lowerPath.Substring(a + 1);
   }

   public virtual void OnProcessing(string fileName,
                                    CleanupTask operation)
   {
      if (mfilesProcessingHandler != null)
      {
         // The local copy is what gets invoked, calling every attached listener in the order it
         // was added.
         FileHandler _Handler = mfilesProcessingHandler;
         _Handler(fileName, operation);
      }
   }

   public virtual void OnProcessed(string fileName,
                                   CleanupTask operation)
   {
      if (mfilesProcessedHandler != null)
      {
         FileHandler _Handler = mfilesProcessedHandler;
         _Handler(fileName, operation);
      }
   }
}
