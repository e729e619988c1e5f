using System;
using System.Collections.Generic;

namespace SdTools
{
    //-------------------------------------------------------------+
    // SdObject utility class                                      |
    //-------------------------------------------------------------+
    class clsSdObjUtil
    {
        /// <summary>
        /// The name is fixed at "Alarms Log" and is exposed through AlarmsLogTableName, so callers
        /// can match that table by name without repeating the text.
        /// </summary>
        private const string ALARM_LOG_TABLE_NAME = "Alarms Log";

        public static string AlarmsLogTableName
        {
            get { return ALARM_LOG_TABLE_NAME; }
        }

        /// <summary>
        /// Holds one entry per file path, compared without case. Each entry's write session is
        /// opened when it is added and stays open until StopWriteSession runs.
        /// </summary>
        private List<clsSdObjects> _objs;

        private bool _abort;
        

        public clsSdObjUtil()
        {
            _objs = new List<clsSdObjects>();
        }

        public bool Abort
        {
            get { return _abort; }
            set { _abort = value; }
        }

        /// <summary>
        /// Creates & Appends new data to a new sdcard operation
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <param name="pTable"></param>
        public void AppendDataTo(string pFilePath, Table pTable)
        {
            // A path that is already tracked reuses its open session, so a second append to the
            // same file never opens a second session.
            clsSdObjects obj = prvGetSdObjByFilePath(pFilePath);
            // Must create SdObject instance
            if (obj == null)
            {
                obj = new clsSdObjects(pFilePath);               
                obj.InitWriteSession();
                _objs.Add(obj);
            }

            obj.AppendData(pTable);
        }

        /// <summary>
        /// Creates a new SdObject on a given path
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <param name="pTable"></param>
        public void CreateSdObject(string pFilePath, Table pTable)
        {
            clsSdObjects obj = prvGetSdObjByFilePath(pFilePath);
            // The new object is tracked as soon as its session is open, so StopWriteSession
            // closes it even if the append throws.
            // Must create SdObject instance
            if (obj == null)
            {
                obj = new clsSdObjects(pFilePath);               
                obj.InitWriteSession();
                // Make sure Dispose the objet before the application terminates
                _objs.Add(obj);
            }

            obj.AppendData(pTable);
        }

        /// <summary>
        /// Stops all write sessions
        /// </summary>
        public void StopWriteSession()
        {
            foreach (clsSdObjects obj in _objs)
            {
                obj.StopWriteSession();
            }
        }

        /// <summary>
        /// Gets SdOBjects instance by file path, if not found return null
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <returns></returns>
        private clsSdObjects prvGetSdObjByFilePath(string pFilePath)
        {
            foreach (clsSdObjects obj in _objs)
            {
                // The comparison ignores case, so "A.LOG" and "a.log" find the same entry. The
                // search is linear and returns the first match.
                if (String.Compare(obj.FilePath, pFilePath, true) == 0)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Only checks whether the append is allowed. For an untracked path it builds a temporary
        /// object without opening a write session and never adds it to the list.
        /// </summary>
        public bool IsAppendLegal(string pFilePath, Table pTable)
        {
            clsSdObjects obj = prvGetSdObjByFilePath(pFilePath);
            // Must create SdObject instance
            if (obj == null)
            {
                obj = new clsSdObjects(pFilePath);
            }
            return obj.IsAppendLegal(pTable);
        }
    }
}
