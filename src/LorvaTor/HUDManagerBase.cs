/*
 * Base HUD controller that shows or hides the HUD by toggling the active flag of
 * HUDRefs.HUDParent; its lifecycle and initialization hooks are empty virtuals for subclasses.
 */
using UnityEngine;


namespace LorvaTor
{
    public class HUDManagerBase : LifeCycleAttacher, ICoreLoopEvents, IInitializationEvents, IUpdateEvents, IFixedUpdateEvents
    {
        #region Fields
        /// <summary>
        /// Starts null and must be assigned before Show or Hide, which dereference it directly.
        /// </summary>
        [Sirenix.OdinInspector.ReadOnly()]
        public HUDRefs HUDRefs = null;
        #endregion // Fields

        protected override int GetExecutionOrder()
        {
            return -2000;
        }

        #region Public methods 
        public virtual void Show()
        {
            HUDRefs.HUDParent.gameObject.SetActive(true);
        }

        public virtual void Hide()
        {
            HUDRefs.HUDParent.gameObject.SetActive(false);
        }

        public virtual void OnInit_AppLaunch() { }

        public virtual void OnInit_Init() { }
        #endregion // Public methods 


        #region CoreLoopLifeCycle
        public virtual void OnCoreLoop_Awake() { }

        public virtual void OnCoreLoop_Start() { }

        public virtual void OnUpdate_Update() { }

        public virtual void OnFixedUpdate_Update() { }

        public virtual void OnCoreLoop_End() { }
        #endregion // LifeCycle
    }
}
