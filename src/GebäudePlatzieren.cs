/*
 * Lets the player move a fresh copy of a building prefab with the mouse, snapping it each frame to
 * where a ray from this camera hits a collider on surfaceLayer. setCurrentBuilding spawns the copy
 * and destroys any still unplaced one; a right click plays two clips and leaves the building where
 * it stands.
 */
using UnityEngine;

public class GebäudePlatzieren : MonoBehaviour {

	public LayerMask surfaceLayer;

	private Transform currentBuilding;

	private Camera myCamera;

	public AudioClip[] clips;

	// Use this for initialization
	void Start () {
		myCamera = GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		if (currentBuilding != null) {

			Ray ray = myCamera.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;

			if (Physics.Raycast (ray, out hit, Mathf.Infinity, surfaceLayer)) {

				currentBuilding.position = hit.point; 
			}

			if (Input.GetMouseButtonDown (1)) {  // Rechtsklick


				AudioSource audio = GetComponent<AudioSource>();

				// Needs an AudioSource on this object and at least two entries in clips.
				audio.PlayOneShot(clips[0], 0.3f);
				audio.PlayOneShot(clips[1]);

				currentBuilding = null;
			}

			if (Input.GetKeyDown (KeyCode.Escape)){ 
				Destroy (currentBuilding.gameObject);
			}
		}
	}

	public void setCurrentBuilding (GameObject building){

		if (currentBuilding != null) {
			Destroy (currentBuilding.gameObject);
		}


		currentBuilding = ((GameObject)Instantiate (building)).transform;
	}

}
