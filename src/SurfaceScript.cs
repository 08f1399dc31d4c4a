/*
 * Gives this object's renderer its own copy of one of two Resources materials, picked by the
 * parent MarkerScript's objectScript, with colour alpha taken from its surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour {

	void  Start (){

		Material surfaceMaterial;

		// A materialType of 0 loads surfaceMaterial; any other value loads surfaceAlphaMaterial.
		if(transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0){

			surfaceMaterial = Instantiate(Resources.Load("surfaceMaterial", typeof (Material))) as Material;

		}else{

			surfaceMaterial = Instantiate(Resources.Load("surfaceAlphaMaterial", typeof (Material))) as Material;

		}

		Color surfaceMaterialColor = surfaceMaterial.color;


		surfaceMaterialColor.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;

		surfaceMaterial.color = surfaceMaterialColor;

		GetComponent<Renderer>().sharedMaterial = surfaceMaterial;

	}

}
