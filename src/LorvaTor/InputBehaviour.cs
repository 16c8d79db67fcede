/*
 * Forwards Unity's mouse down and up messages for this object's collider to InputManager, passing
 * the object that received them.
 */
using UnityEngine;

namespace LorvaTor
{
    public abstract class InputBehaviour : LifeCycleAttacher
    {
        protected override int GetExecutionOrder()
        {
            return -2999;
        }

        protected InputBehaviour() 
        { }

        public void OnMouseDown()
        {
            InputManager.OnMouse_Down(gameObject);
        }
        public void OnMouseUp()
        {
            InputManager.OnMouse_Up(gameObject);
        }
    }
}
