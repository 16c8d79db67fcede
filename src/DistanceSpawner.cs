/*
 * Clears its children and spawns Count.Value copies of the prefab along local Y. The first copy
 * sits at a random offset, and each later copy is placed Distance.Value further on.
 */
using UnityEngine;

public class DistanceSpawner : MonoBehaviour {

    public GameObject ObjectPrefab;

    public MKRangeIntValue Count;
    public MKRangeValue Distance;

    void Start() {
        this.CreateObjects();
    }

    public void CreateObjects() {

        this.transform.RemoveAllChild();

        // The start is random within ±(Min+Max)/2; for example, Min 2 and Max 4 give a range of -3
        // to 3.
        float t_Position = Random.Range(-(this.Distance.Min + this.Distance.Max) * 0.5f, +(this.Distance.Min + this.Distance.Max) * 0.5f);
        int i = this.Count.Value;
        while (i > 0) {
            i--;
            GameObject t_Object = Instantiate(this.ObjectPrefab, this.transform);
            t_Object.transform.localPosition = new Vector3(0, t_Position, 0);
            t_Position += this.Distance.Value;
        }
    }
}
