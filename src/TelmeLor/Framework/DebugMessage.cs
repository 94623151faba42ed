using UnityEngine;

namespace TelmeLor.Framework
{
    public enum DebugMessageLevel
    {
        Normal,
        Warning,
        Error
    }

    /// <summary>
    /// 为什么使用枚举: 统一调整等级
    /// </summary>
    public enum DebugLogLevel
    {
        NotImportant,   //不重要的, 通常用于流程中的重要变化(行为类), 比如加载时进度
        Important,      //重要的, 与逻辑有关
        Critical,       //严重的, 错误逻辑, 影响到游戏运行
    }

    /// <summary>
    /// One stored history entry: the text already converted to a string and the console channel it
    /// was sent to.
    /// </summary>
    public class DebugMessage
    {
        public string message;
        public DebugMessageLevel level;

        public DebugMessage(string message, DebugMessageLevel level)
        {
            this.message = message;
            this.level = level;
        }
    }
}
