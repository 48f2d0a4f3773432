/*
 * On Start, sets this object's Rigidbody drag to forcedDrag, and its angular drag to
 * forcedAngularDrag only when setAngularDrag is true.
 */
using UnityEngine;

public class setRigidDrag : MonoBehaviour
{
	public bool setAngularDrag = false;
    public int forcedDrag = 15;
	
	public int forcedAngularDrag = 1;
	// Start is called before the first frame update
	void Start()
    {
		SetRigidDrag();
    }

    void Update()
    {
        
    }

    void SetRigidDrag()
    {
        gameObject.GetComponent<Rigidbody>().drag = forcedDrag;
		if (setAngularDrag) gameObject.GetComponent<Rigidbody>().angularDrag = forcedAngularDrag;
    }
}
