using UnityEngine;

/// <summary>
/// Scrolls the equipment list to the saved "EquipAt" entry when the scene opens.
/// </summary>
public class InitialEquipPos : MonoBehaviour {
   
	public void Start() 
	{
		// Each entry is 460 units wide, and the list moves left as the index grows.
		int assetSize = -460;
        // The index is 1-based: 1 gives x = 0, and 3 gives x = -920. A missing key reads as 0,
        // which opens the first entry, as InitialChapterPos does.
        if (PlayerPrefs.GetInt("EquipAt") == 0)
            PlayerPrefs.SetInt("EquipAt", 1);
        int lvlIs = PlayerPrefs.GetInt( "EquipAt" );
		
		( (SpringPanel)GetComponent( typeof( SpringPanel ) ) ).target = new Vector3( 0 + ( ( lvlIs - 1 ) * assetSize ), 0, 0 );
	}

    public void Update() { }

}
