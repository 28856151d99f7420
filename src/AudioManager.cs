/*
 * Keeps one audio object alive across scene loads and exposes play calls for the game's sound
 * effects. Awake enforces a single shared instance, and Start creates the audio sources and loads
 * their clips from Resources. PlaySuccess and PlayTipSuccess step through two banks of ten notes
 * using one shared position counter, so a run of successes plays a rising sequence.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	private AudioSource[] notaNormal;
	private AudioSource[] notaPista;
	private AudioSource loopFondo, loading, click, lose, win, tip, reDo;
	/// <summary>
	/// Set by the first instance to wake; later copies see it non-null and destroy themselves.
	/// </summary>
	public static AudioManager instance;
	private int nPoint;
	
	void Awake(){
		
		if(instance == null){
			
			instance = this;
		}
		else{
			
			// The return skips DontDestroyOnLoad, so only the surviving instance persists across
			// scenes.
			Destroy(this.gameObject);
			return;
		}
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	// Use this for initialization
	void Start () {
		// All sources stay null until Start runs, so play calls made before then fail.
		notaNormal = new AudioSource[10];
		notaPista = new AudioSource[10];
		
		loopFondo = gameObject.AddComponent<AudioSource>();
		loading  = gameObject.AddComponent<AudioSource>();
		click = gameObject.AddComponent<AudioSource>();
		lose = gameObject.AddComponent<AudioSource>();
		win = gameObject.AddComponent<AudioSource>();
		tip = gameObject.AddComponent<AudioSource>();
		reDo = gameObject.AddComponent<AudioSource>();
		
		loopFondo.clip = (AudioClip) Resources.Load("Ambiente fondo", typeof(AudioClip));
		loopFondo.loop = true;
		loading.clip = (AudioClip) Resources.Load("Cargar", typeof(AudioClip));
		click.clip = (AudioClip) Resources.Load("Click", typeof(AudioClip));
		lose.clip = (AudioClip) Resources.Load("Error", typeof(AudioClip));
		win.clip = (AudioClip) Resources.Load("Nivel conseguido", typeof(AudioClip));
		tip.clip = (AudioClip) Resources.Load("Pista", typeof(AudioClip));
		reDo.clip = (AudioClip) Resources.Load("Undo", typeof(AudioClip));
		
		// i runs 1 to 10 so clip names match "Nota normal (1)" through "(10)" while array slots
		// use i-1, 0 to 9.
		for(int i = 1; i < 11; i++){
			
			notaNormal[i-1] = gameObject.AddComponent<AudioSource>();
			notaPista[i-1] = gameObject.AddComponent<AudioSource>();
			
			notaNormal[i-1].clip = (AudioClip) Resources.Load("Nota normal (" + i + ")", typeof(AudioClip));
			notaPista[i-1].clip = (AudioClip) Resources.Load("Nota pista (" + i + ")", typeof(AudioClip));
		}
		
		nPoint = 0;
	}
	
	public void PlayBackground(){
		loopFondo.Play();
	}
	
	public void StopBackground(){
		loopFondo.Stop();
	}
	
	public void PlayButton(){
		click.Play();
	}
	
	public void PlayError(){
		lose.Play();
	}
	
	public void PlayNivelPasado(){
		win.Play();
	}
	
	public void PlayPista(){
		tip.Play();
	}
	
	public void PlayCarga(){
		loading.Play();
	}
	
	public void PlayRecarga(){
		reDo.Play();
	}
	
	/// <summary>
	/// Plays the note at the shared position, then advances it.
	/// </summary>
	public void PlaySuccess(){
		
		notaNormal[nPoint].Play();
		
		nPoint++;
		
		// After the tenth note (index 9) the counter becomes 10 and resets to 0, restarting the
		// sequence.
		if(nPoint >= 10){
			nPoint = 0;
		}
	}
	
	/// <summary>
	/// Shares nPoint with PlaySuccess, so mixing both calls continues one sequence across the two
	/// banks.
	/// </summary>
	public void PlayTipSuccess(){
		
		notaPista[nPoint].Play();
		
		nPoint++;
		
		if(nPoint >= 10){
			nPoint = 0;
		}
	}
	
	/// <summary>
	/// Resets the note sequence so the next success plays the first note.
	/// </summary>
	public void restartPoint(){
		
		nPoint = 0;
	}
}
