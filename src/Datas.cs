using UnityEngine;

public class Datas : Singleton<Datas> {

	TextAsset datas;

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Splits on '\n' only, so '\r' line endings stay on each line.
	/// </summary>
	public string[] getData() {

		datas = Resources.Load<TextAsset>("datas/datas");

		return datas.text.Split('\n');

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
