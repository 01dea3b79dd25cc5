/*
 * A one-shot animation for losing a life. RobTo pops a black heart, Dalej1 pops the coloured heart
 * over it, and Dalej2 decrements the counter, fades and raises the heart and text, and shrinks the
 * black heart. iTween chains these steps by calling the named methods, and Dalej5 destroys the
 * object 2 seconds after the shrink ends.
 */
using Boo.Lang;
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SerceAnim : MonoBehaviour
{
	public float Life;
	public tk2dSprite Glow;
	public tk2dSprite hart;
	public GameObject hartObj;
	public tk2dSprite hartBlack;
	public GameObject hartBlackObj;
	public tk2dTextMesh fontS;
	public GameObject fontObj;
	public bool test;
	private float float1;
	private float float2;
	private float float3;
	public GameObject partikel;
	public AudioClip Sound1;
	public AudioClip Sound2;
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Setting test, for example from the Inspector, replays the animation with the current
		// Life.
		if (test)
		{
			test = false;
			RobTo(Life);
		}
	}
	
	public virtual void RobTo(float i)
	{
		Life = i;
		hartBlackObj.SetActive(true);
		hartBlack.scale = new Vector3(0f, 0f, 1f);
		// Over 0.2 seconds, value1 receives values from 0 to 4 with a spring ease, and Dalej1 runs
		// when the tween ends.
		iTween.ValueTo(gameObject, new Hash { { "from", 0 }, { "to", 4 }, { "time", 0.2f }, { "easetype", "spring" }, { "onupdate", "value1" }, { "oncomplete", "Dalej1" } });
		fontObj.SetActive(true);
		// The text first shows the starting value. With Life 3 it reads "3" here and "2" after
		// Dalej2.
		fontS.text = Life.ToString();
		fontS.Commit();
		partikel.SetActive(true);
	}
	
	public virtual void value1(float i)
	{
		float1 = i;
		hartBlack.scale = new Vector3(float1, float1, 1f);
	}
	
	public virtual void Dalej1()
	{
		hartObj.SetActive(true);
		hart.scale = new Vector3(0f, 0f, 1f);
		// The same 0 to 4 pop is repeated for the coloured heart through value2, then hands over
		// to Dalej2.
		iTween.ValueTo(gameObject, new Hash { { "from", 0 }, { "to", 4 }, { "time", 0.2f }, { "onupdate", "value2" }, { "oncomplete", "Dalej2" }, { "easetype", "spring" } });
		audio.clip = Sound1;
		audio.pitch = 1f;
		audio.Play();
	}
	
	public virtual void value2(float i)
	{
		float2 = i;
		hart.scale = new Vector3(float2, float2, 1f);
	}
	
	public virtual IEnumerator Dalej2()
	{
		Life--;
		fontS.text = Life.ToString();
		fontS.Commit();
		fontS.formatting = true;
		// Alpha of the heart and text runs from 1 to 0 over 1 second, while the black heart
		// shrinks from 4 to 0 over 0.7 seconds.
		iTween.ValueTo(gameObject, new Hash { { "from", 1 }, { "to", 0 }, { "time", 1 }, { "onupdate", "value4" } });
		iTween.ValueTo(gameObject, new Hash { { "from", 4 }, { "to", 0 }, { "time", 0.7f }, { "onupdate", "value5" }, { "oncomplete", "Dalej5" }, { "easetype", "easeOutQuart" } });
		// Targets are one unit above the current positions. Both rise over 1.7 seconds, which ends
		// before Dalej5 destroys the object about 2.7 seconds after this point.
		float fontTargetY = fontObj.transform.position.y + 1f;
		float hartTargetY = hartObj.transform.position.y + 1f;
		iTween.MoveTo(fontObj, new Hash { { "y", fontTargetY }, { "time", 1.7f }, { "easetype", "easeOutQuart" } });
		iTween.MoveTo(hartObj, new Hash { { "y", hartTargetY }, { "time", 1.7f }, { "easetype", "easeOutQuart" } });
		yield return new WaitForSeconds(0.1f);
		audio.clip = Sound2;
		audio.pitch = 1f;
		audio.Play();
	}
	
	public virtual void Dalej3()
	{
	}
	
	public virtual void value4(float i)
	{
		Color color = hart.color;
		color.a = i;
		hart.color = color;
		Color fontColor = fontS.color;
		fontColor.a = i;
		fontS.color = fontColor;
		// Commit is needed after each change so the text mesh shows the new alpha.
		fontS.Commit();
	}
	
	public virtual void value5(float i)
	{
		hartBlack.scale = new Vector3(i, i, 1f);
	}
	
	public virtual IEnumerator Dalej5()
	{
		// The 2-second delay lets the sound and the fade finish before the whole object is
		// removed.
		yield return new WaitForSeconds(2f);
		UnityEngine.Object.Destroy(gameObject);
	}
}
