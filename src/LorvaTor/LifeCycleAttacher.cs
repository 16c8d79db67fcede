/*
 * Base for behaviours driven by the shared LifeCycleManager: Awake registers the object, which
 * fires its init and awake callbacks at once, Start passes the start callback on, and OnDestroy
 * unregisters it.
 */
using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// A behaviour whose life cycle LifeCycleManager runs, in the order that GetExecutionOrder gives.
    /// </summary>
    public abstract class LifeCycleAttacher : MonoBehaviour
    {
        private LifeCycleManager m_LifeCycleManager = null;

        protected abstract int GetExecutionOrder();

        /// <summary>
        /// Computed on each read, but Attach reads it only when placing the object in the list, so
        /// a later change does not reorder an attached object.
        /// </summary>
        public int ExecutionOrder { get { return GetExecutionOrder(); } }

        protected GameManagerBase GameManager { get { return Singleton<Managers>.Instance.Global.Level; } }

        protected StorageManager StorageManager { get { return Singleton<Managers>.Instance.Global.Storage; } }

        private void Awake()
        {
            m_LifeCycleManager = LifeCycleManager.Instance;
            m_LifeCycleManager.Attach(this);
        }

        private void Start()
        {
            m_LifeCycleManager.Start(this);
        }

        private void OnDestroy()
        {
            m_LifeCycleManager.Detach(this);
        }
    }
}
