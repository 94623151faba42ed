/*
 * Keeps a capped in-memory history of log messages and forwards each message to Unity's console.
 * The short Log, LogWarning and LogError overloads supply a default importance (NotImportant,
 * Important, Critical) and hand off to the overloads that take a DebugLogLevel. Those overloads
 * check the shared enable flag and threshold, store a DebugMessage tagged Normal, Warning or
 * Error, and then call the matching UnityEngine.Debug method. All state is static and shared by
 * every caller.
 */
using System.Collections.Generic;
using TelmeLor.Framework;
using UnityEngine;

public static class DebugConsole
{
    /// <summary>
    /// Read once as the queue's starting capacity and again by AddMessage on every add, so lowering
    /// it at runtime makes the next add drop several of the oldest entries.
    /// </summary>
    public static int maxQueueSize = 50;
    public static Queue<DebugMessage> messageQueue;
    public static bool isDebugLogEnabled = true;
    /// <summary>
    /// Calls whose level falls below this one are dropped, following the enum order NotImportant
    /// &lt; Important &lt; Critical; setting it to Important silences default Log calls but keeps
    /// default warnings and errors.
    /// </summary>
    public static DebugLogLevel currentDebugLogLevel = DebugLogLevel.NotImportant;

    static DebugConsole()
    {
        messageQueue = new Queue<DebugMessage>(maxQueueSize);
    }

    #region Override Method

    private static void AddMessage(DebugMessage debugMessage)
    {
        // Removes the oldest entries until there is room: with a cap of 50 and 50 queued, one is
        // dropped and the new one makes 50 again. The Count > 0 guard ends the loop when the cap
        // is zero or negative, and the queue then holds at most one message.
        while(messageQueue.Count > 0 && messageQueue.Count >= maxQueueSize)
        {
            messageQueue.Dequeue();
        }

        messageQueue.Enqueue(debugMessage);
    }

    public static void Clear()
    {
        // Empties the stored history as well as Unity's console, so both start fresh.
        messageQueue.Clear();
        UnityEngine.Debug.ClearDeveloperConsole();
    }

    /// <summary>
    /// 日志级别: Normal
    /// </summary>
    /// <param name="message"></param>
    public static void Log(object message)
    {
        Log(message, DebugLogLevel.NotImportant);
    }

    /// <summary>
    /// 日志级别: Normal
    /// </summary>
    /// <param name="message"></param>
    public static void Log(object message, Object context)
    {
        Log(message, context, DebugLogLevel.NotImportant);
    }

    /// <summary>
    /// 日志级别: Normal
    /// </summary>
    /// <param name="message"></param>
    public static void Log(object message, DebugLogLevel debugLogLevel)
    {
        // The filter runs before message is touched, so a filtered call does no string work.
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }

        // The text is captured here with ToString, so message must not be null, and later changes
        // to the object don't reach the stored copy.
        AddMessage(new DebugMessage( message.ToString(), DebugMessageLevel.Normal));
        UnityEngine.Debug.Log(message);
    }


    /// <summary>
    /// 日志级别: Normal
    /// </summary>
    /// <param name="message"></param>
    public static void Log(object message, Object context, DebugLogLevel debugLogLevel)
    {
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }

        AddMessage(new DebugMessage(message.ToString(), DebugMessageLevel.Normal));
        UnityEngine.Debug.Log(message, context);
    }

    /// <summary>
    /// 日志级别: Warning
    /// </summary>
    /// <param name="message"></param>
    public static void LogWarning(object message)
    {
        // Warnings default to Important, so they still pass when the threshold is raised to
        // Important.
        LogWarning(message, DebugLogLevel.Important);
    }

    /// <summary>
    /// 日志级别: Warning
    /// </summary>
    /// <param name="message"></param>
    public static void LogWarning(object message, Object context)
    {
        LogWarning(message, context, DebugLogLevel.Important);
    }

    /// <summary>
    /// 日志级别: Warning
    /// </summary>
    /// <param name="message"></param>
    public static void LogWarning(object message, DebugLogLevel debugLogLevel)
    {
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }
        AddMessage(new DebugMessage(message.ToString(), DebugMessageLevel.Warning));
        UnityEngine.Debug.LogWarning(message);
    }

    /// <summary>
    /// 日志级别: Warning
    /// </summary>
    /// <param name="message"></param>
    public static void LogWarning(object message, Object context, DebugLogLevel debugLogLevel)
    {
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }
        AddMessage(new DebugMessage(message.ToString(), DebugMessageLevel.Warning));
        UnityEngine.Debug.LogWarning(message, context);
    }


    /// <summary>
    /// 日志级别: Error
    /// </summary>
    /// <param name="message"></param>
    public static void LogError(object message)
    {
        // Errors default to Critical, the highest level, so they pass any threshold unless logging
        // is disabled.
        LogError(message, DebugLogLevel.Critical);
    }

    /// <summary>
    /// 日志级别: Error
    /// </summary>
    /// <param name="message"></param>
    public static void LogError(object message, Object context)
    {
        LogError(message, context, DebugLogLevel.Critical);
    }

    /// <summary>
    /// 日志级别: Error
    /// </summary>
    /// <param name="message"></param>
    public static void LogError(object message, DebugLogLevel debugLogLevel)
    {
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }
        AddMessage(new DebugMessage(message.ToString(), DebugMessageLevel.Error));
        UnityEngine.Debug.LogError(message);
    }

    /// <summary>
    /// 日志级别: Error
    /// </summary>
    /// <param name="message"></param>
    public static void LogError(object message, Object context, DebugLogLevel debugLogLevel)
    {
        if(!isDebugLogEnabled || debugLogLevel < currentDebugLogLevel)
        {
            return;
        }
        AddMessage(new DebugMessage(message.ToString(), DebugMessageLevel.Error));
        UnityEngine.Debug.LogError(message, context);
    }

    #endregion
}
