/*
 * Transform helpers that find a descendant by name and destroy children or objects in a way that
 * works both in the editor and in play mode.
 */
using UnityEngine;

public static class MKTransformExtensions
{
    /// Find child 
    /// I target.
    /// I name.
    public static Transform     Search                      (this Transform i_Target, string i_Name) {
        // Depth-first search that checks the node itself before its children and returns the first
        // match, or null.
        if (i_Target.name == i_Name){
            return i_Target;
        }

        for (var i = 0; i < i_Target.childCount; i++){
            var temp = Search(i_Target.GetChild(i), i_Name);
            if (temp != null){
                return temp;
            }
        }

        return null;
    }

    /// Remove all childs
    /// I transform.
    public static void          RemoveAllChild              (this Transform i_Transform) {
        // Outside play mode DestroyImmediate removes the child at once, so index 0 always holds
        // the next one.
        if (!Application.isPlaying){
            while (i_Transform.childCount > 0){
                Object.DestroyImmediate(i_Transform.GetChild(0).gameObject);
            }
        }
        else{
            // In play mode Destroy waits until the end of the frame, so the children keep their
            // indices and the loop visits each in turn.
            var count = i_Transform.childCount;
            for (var i = 0; i < count; i++){
                Object.Destroy(i_Transform.GetChild(i).gameObject);
            }
        }
    }

    /// Safe destroy
    /// I game object.
    public static void          DestroySafe                 (GameObject i_GameObject) {
        // Unity's null check also treats an already destroyed object as null, so such an object is
        // skipped.
        if (i_GameObject != null){
            if (!Application.isPlaying){
                Object.DestroyImmediate(i_GameObject);
            }
            else{
                Object.Destroy(i_GameObject);
            }
        }
    }
}
