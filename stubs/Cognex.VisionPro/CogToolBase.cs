// Stand-in for the Cognex VisionPro host: the tool base class, run results, records and
// the attributes and event arguments a tool uses. Only what MvFGAcqTool calls, plus the
// host's part: Run, the current and last-run records, and saving a tool.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Cognex.VisionPro
{
    public enum CogToolResultConstants
    {
        Accept,
        Warning,
        Error,
    }

    public enum CogRecordUsageConstants
    {
        ToolUserData,
        Result,
    }

    public class CogChangedEventArgs : EventArgs
    {
        public CogChangedEventArgs(long stateFlags)
        {
            StateFlags = stateFlags;
        }

        public long StateFlags { get; private set; }
    }

    public interface ICogRecord
    {
        string RecordKey { get; }
        object Content { get; }
        List<ICogRecord> SubRecords { get; }
    }

    public class CogRecord : ICogRecord
    {
        private readonly List<ICogRecord> _subRecords = new List<ICogRecord>();

        /// <summary>
        /// The stub keeps only the key and content; the contentType, usage, editable flag and
        /// annotation arguments are dropped, while the VisionPro record exposes them as properties.
        /// </summary>
        public CogRecord(string recordKey, Type contentType, CogRecordUsageConstants usage, bool editable, object content, string annotation)
        {
            RecordKey = recordKey;
            Content = content;
        }

        public string RecordKey { get; private set; }
        public object Content { get; private set; }

        public List<ICogRecord> SubRecords
        {
            get { return _subRecords; }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CogDefaultToolInputTerminalAttribute : Attribute
    {
        public CogDefaultToolInputTerminalAttribute(int index, string name, string path)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CogDefaultToolOutputTerminalAttribute : Attribute
    {
        public CogDefaultToolOutputTerminalAttribute(int index, string name, string path)
        {
        }
    }
}

namespace Cognex.VisionPro.Implementation
{
    [Serializable]
    public abstract class CogToolBase : ISerializable, IDisposable, ICloneable
    {
        public event EventHandler<CogChangedEventArgs> Changed;

        protected CogToolBase()
        {
        }

        protected CogToolBase(CogToolBase otherTool)
        {
        }

        protected CogToolBase(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// The stub keeps only a result and a message from a run; the VisionPro tool base reports a
        /// run status that also carries the processing and total times and any exception.
        /// </summary>
        public CogToolResultConstants RunResult { get; private set; }
        public string RunMessage { get; private set; }

        // The host's run: the tool's result and message are kept for the host to show
        public void Run()
        {
            string message = "";
            try
            {
                RunResult = InternalRun(ref message);
            }
            catch (Exception ex)
            {
                RunResult = CogToolResultConstants.Error;
                message = ex.Message;
            }
            RunMessage = message;
        }

        public ICogRecord CreateCurrentRecord()
        {
            CogRecord record = new CogRecord("Current", typeof(object), CogRecordUsageConstants.ToolUserData, false, null, "");
            InternalCreateCurrentRecord(record, -1);
            return record;
        }

        public ICogRecord CreateLastRunRecord()
        {
            CogRecord record = new CogRecord("LastRun", typeof(object), CogRecordUsageConstants.Result, false, null, "");
            InternalCreateLastRunRecord(record, -1, 0);
            return record;
        }

        // Saves each primitive field of the tool under its own name
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            for (Type type = GetType(); type != typeof(CogToolBase); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.FieldType.IsPrimitive)
                    {
                        info.AddValue(field.Name, field.GetValue(this));
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        protected abstract object Clone();

        protected void OnChanged(long stateFlags)
        {
            EventHandler<CogChangedEventArgs> handler = Changed;
            if (handler != null)
            {
                handler(this, new CogChangedEventArgs(stateFlags));
            }
        }

        protected abstract CogToolResultConstants InternalRun(ref string message);

        protected abstract void InternalCreateCurrentRecord(ICogRecord newRecord, int currentRecordEnable);

        protected abstract void InternalCreateLastRunRecord(ICogRecord newRecord, int lastRunRecordEnable, int lastRunRecordDiagEnable);
    }
}
