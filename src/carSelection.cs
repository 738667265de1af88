/*
 * Cycles the car models shown in the selection scene, keeping exactly one active, and stores the
 * choice before loading the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
//Araba seçeceğimiz yer
public class carSelection : MonoBehaviour {
	public static int carIndex=0;
	//burada aracimizi index kullanarak oyuna çekiyoruz
	//arabaların kısatyoluna ulaşarak listeleniyor.
	public GameObject[] carMeshObjs;
	public void showNextcar()
	{
		

		carIndex++;
		// Wraps past the last model: with 3 models, index 2 becomes 3 and then resets to 0.
		if(carIndex > carMeshObjs.Length - 1)
		{
			carIndex = 0;
			
			
		}
		
		for(int i = 0; i <= carMeshObjs.Length - 1; i++)
		{
			carMeshObjs[i].SetActive(false);
			
		}
		
		carMeshObjs[carIndex].SetActive(true);
	}
	
	public void showPreviouscar()
	{
		carIndex--;
		
		if(carIndex < 0)
		{
			carIndex = carMeshObjs.Length - 1;
		}
		
		for(int i = 0; i <= carMeshObjs.Length - 1; i++)
		{
			carMeshObjs[i].SetActive(false);
			
		}
		carMeshObjs[carIndex].SetActive(true);
	}

	public void playGame()
	{
		// Stored 1-based for NetworkManager, so index 0 is saved as 1.
		PlayerPrefs.SetInt("araba", carIndex + 1);
		Application.LoadLevel("game");
	}
}
