using UnityEngine;

public class SurfaceScript : MonoBehaviour {

	void  Start (){

		Material suraceMaterial;

		if(transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0){

			suraceMaterial = Instantiate(Resources.Load("surfaceMaterial", typeof (Material))) as Material;

		}else{

			// Alpha is applied to whichever material is chosen, so it only shows if that
			// material's shader honours transparency.
			suraceMaterial = Instantiate(Resources.Load("surfaceAlphaMaterial", typeof (Material))) as Material;

		}

		Color suraceMaterialColor = suraceMaterial.color;


		suraceMaterialColor.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;

		suraceMaterial.color = suraceMaterialColor;

		// Each marker gets its own instance, so opacity changes stay per marker.
		GetComponent<Renderer>().sharedMaterial = suraceMaterial;

	}

}
