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

		string[] sections = new string[0];

		sections = datas.text.Split('\n');

		return sections;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
