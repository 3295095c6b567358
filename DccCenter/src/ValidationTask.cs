/*
 * Abstract base for one validation step. Each subclass fills the task name and the parameter list
 * in its constructor and implements PerformTask, which takes a context and returns a
 * PerformTaskReturn. XmlIgnore leaves the parameter list out of XML serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DccCenter {

    [Serializable]
    public abstract class ValidationTask {

        protected string _strTaskName;
        protected List<Object> _listTaskParams;

        public abstract PerformTaskReturn PerformTask(IPerformTaskContext context);

        /// <summary>
        /// Starts with an empty name and an empty list, so subclass constructors can append their
        /// parameters.
        /// </summary>
        public ValidationTask () {
            _strTaskName  = "";
            _listTaskParams = new List<Object>();
        }

        /**
         * Define the name of task. Containt Name + Params value
         */
        public virtual string TaskName {
            get { return _strTaskName; }
        }

        [XmlIgnore]
        public List<Object> TaskParams {
            get { return _listTaskParams; }
            set { _listTaskParams = value; }
        }

    }
}
