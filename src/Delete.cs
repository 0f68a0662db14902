using UnityEngine;

public class Delete : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Destroys whatever enters this trigger, with no tag or layer check.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Destroy (other.gameObject);
	}


}
