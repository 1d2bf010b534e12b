/*
 * Recolors a car's body parts to the paint index held in garageScript.ChoosedColor. Awake caches
 * the material arrays of nine part objects, and Update writes one color into a fixed slot of each
 * array every frame, so a new index shows on the next frame.
 */
using UnityEngine;

public class pintScript : MonoBehaviour
{
	public GameObject carkapot1;
	public GameObject carnizkapot1;
	public GameObject carbamper1;
	public GameObject carnizbamper1;
	public GameObject cardoorfl1;
	public GameObject cardoorfr1;
	public GameObject cardoorbl1;
	public GameObject cardoorbr1;
	public GameObject car1;
	/// <summary>
	/// Cached once, because each read of Renderer.materials builds a new array.
	/// </summary>
	Material[] matskapot;
	Material[] matsnizkapot;
	Material[] matsbamper;
	Material[] matsnizbamper;
	Material[] matscar;
	Material[] matsdoorfl;
	Material[] matsdoorfr;
	Material[] matsdoorbl;
	Material[] matsdoorbr;
	/// <summary>
	/// Must run before Update uses the arrays; Renderer.materials gives this renderer's own
	/// material instances, so tinting them changes only these parts and not other objects sharing
	/// the material asset.
	/// </summary>
	void Awake ()
	{
		matskapot = carkapot1.renderer.materials;
		matsnizkapot = carnizkapot1.renderer.materials;
		matsbamper = carbamper1.renderer.materials;
		matsnizbamper = carnizbamper1.renderer.materials;
		matscar = car1.renderer.materials;
		matsdoorfl = cardoorfl1.renderer.materials;
		matsdoorfr = cardoorfr1.renderer.materials;
		matsdoorbl = cardoorbl1.renderer.materials;
		matsdoorbr = cardoorbr1.renderer.materials;
	}
	
	void Update ()
	{
		// Indices 1 to 7 each pick one color; any other value matches no block and leaves the last
		// color in place. The paint slot is element 1 in most arrays but element 0 in matsbamper
		// and matskapot, so each part needs at least that many materials.
		if (garageScript.ChoosedColor == 1) {
			matscar [1].color = Color.red;
			matsdoorbl [1].color = Color.red;
			matsdoorbr [1].color = Color.red;
			matsdoorfl [1].color = Color.red;
			matsdoorfr [1].color = Color.red;
			matsbamper [0].color = Color.red;
			matsnizkapot [1].color = Color.red;
			matsnizbamper [1].color = Color.red;
			matskapot [0].color = Color.red;

		}
		if (garageScript.ChoosedColor == 2) {
			matscar [1].color =  Color.green; 
			matsdoorbl [1].color =  Color.green;
			matsdoorbr [1].color =  Color.green;
			matsdoorfl [1].color = Color.green; 
			matsdoorfr [1].color =  Color.green;
			matsbamper [0].color =  Color.green; 
			matsnizkapot [1].color =  Color.green;
			matsnizbamper [1].color =  Color.green; 
			matskapot [0].color =  Color.green; 

		}
		if (garageScript.ChoosedColor == 3) {
			matscar [1].color =  Color.yellow;
			matsdoorbl [1].color =  Color.yellow; 
			matsdoorbr [1].color =  Color.yellow; 
			matsdoorfl [1].color =  Color.yellow; 
			matsdoorfr [1].color =  Color.yellow; 
			matsbamper [0].color =  Color.yellow; 
			matsnizkapot [1].color = Color.yellow;
			matsnizbamper [1].color =  Color.yellow;
			matskapot [0].color =  Color.yellow;
		}
		if (garageScript.ChoosedColor == 4) {
			matscar [1].color =  Color.blue;
			matsdoorbl [1].color =  Color.blue;
			matsdoorbr [1].color =  Color.blue; 
			matsdoorfl [1].color =  Color.blue; 
			matsdoorfr [1].color =  Color.blue; 
			matsbamper [0].color =  Color.blue;
			matsnizkapot [1].color = Color.blue; 
			matsnizbamper [1].color = Color.blue; 
			matskapot [0].color =  Color.blue;
		}
		if (garageScript.ChoosedColor == 5) {
			matscar [1].color = Color.white;
			matsdoorbl [1].color =  Color.white; 
			matsdoorbr [1].color =  Color.white; 
			matsdoorfl [1].color =  Color.white;
			matsdoorfr [1].color = Color.white; 
			matsbamper [0].color =  Color.white; 
			matsnizkapot [1].color =  Color.white;
			matsnizbamper [1].color =  Color.white; 
			matskapot [0].color =  Color.white;
		}
		if (garageScript.ChoosedColor == 6) {
			matscar [1].color =  Color.black;  
			matsdoorbl [1].color =  Color.black; 
			matsdoorbr [1].color =  Color.black;
			matsdoorfl [1].color =  Color.black; 
			matsdoorfr [1].color =  Color.black; 
			matsbamper [0].color =  Color.black;
			matsnizkapot [1].color =  Color.black; 
			matsnizbamper [1].color = Color.black; 
			matskapot [0].color =  Color.black;
		}
		if (garageScript.ChoosedColor == 7) {
			// Components range from 0 to 1, and the three-argument constructor sets alpha to 1.
			matscar [1].color =  new Color(1f,0.55f ,0.9f);
			matsdoorbl [1].color = new Color(1f,0.55f ,0.9f); 
			matsdoorbr [1].color =  new Color(1f,0.55f ,0.9f);
			matsdoorfl [1].color =  new Color(1f,0.55f ,0.9f);
			matsdoorfr [1].color =  new Color(1f,0.55f ,0.9f);
			matsbamper [0].color =  new Color(1f,0.55f ,0.9f);
			matsnizkapot [1].color =  new Color(1f,0.55f ,0.9f);
			matsnizbamper [1].color =  new Color(1f,0.55f ,0.9f);
			matskapot [0].color =  new Color(1f,0.55f ,0.9f);
		}
	}
}
