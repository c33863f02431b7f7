/*
 * Runs a scripted scene as a chain of iTween completion callbacks and delayed Invoke calls. The
 * current shape's shp object slides in, and then the dor object is pressed three times, with the
 * field z choosing which rotation and follow-up step each press starts. Between presses, the shp
 * object gets a drag6 component, and a ten-step on-screen countdown swaps it for its sh
 * counterpart. step8 then branches on GameManager.Instance.lv: level 3 sets six ping-ponging g
 * buttons, level 2 runs a pair pick on z/c objects compared by sprite id, and other levels finish
 * at once. loadscene reveals the next button once its GameManager flags pass, and next_btn loads
 * scene7.
 */
using UnityEngine;
using System.Collections;

public class scene6 : MonoBehaviour {	
/// <summary>
/// Text mesh that shows the countdown value; countdown destroys this component when the count
/// reaches zero.
/// </summary>
public tk2dTextMesh count;
/// <summary>
/// Countdown value: oven_btn sets it to 10 and each countdown tick lowers it by one.
/// </summary>
private int i;
/// <summary>
/// Stage read by dor_btn: 0 leads to step3, 1 to step5, 2 to step7. step4 and step6 each add one,
/// and at values above 2 a press does nothing.
/// </summary>
private int z;
/// <summary>
/// card1 and card2 record whether the first and second pick of the current pair are made;
/// countdowns clears both.
/// </summary>
private bool card1;
private bool card2;
/// <summary>
/// Sprite ids of the two picked z objects; a pair counts as matched only when they are equal.
/// </summary>
private int spriteid;
private int spriteid1;
/// <summary>
/// Match counter starting at 1, so it reaches 5 after four matched pairs.
/// </summary>
private int x;
/// <summary>
/// step1 only starts a tween, so step2 and every later callback run after the resets below even
/// though step1 is called first.
/// </summary>
void Start () {	
	step1();
	z=0;
	card1 = false;
	card2 = false;
	x=1;
}
/// <summary>
/// Slides the shp object for shape 1 to 4 to a fixed point in 0.5 s and chains step2 on completion.
/// For any other shape value no tween starts, and step2 is not reached from here. The four branches
/// differ only in the shape number.
/// </summary>
private void step1(){
	if (GameManager.Instance.shape == 1) {        
	iTween.MoveTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",-2.670f,"y",-2.5326f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
	if (GameManager.Instance.shape == 2) {        
	iTween.MoveTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",-2.670f,"y",-2.5326f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
	if (GameManager.Instance.shape == 3) {        
	iTween.MoveTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",-2.670f,"y",-2.5326f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
	if (GameManager.Instance.shape == 4) {        
	iTween.MoveTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",-2.670f,"y",-2.5326f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step2","oncompletetarget",gameObject));
	}
}
/// <summary>
/// Arms the first dor press by enabling its button and starting a looping scale to 1.02, which
/// dor_btn pauses.
/// </summary>
private void step2(){
	GameObject.Find("dor").GetComponent<tk2dButton>().enabled = true;
	iTween.ScaleTo(GameObject.Find("dor"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
}
/// <summary>
/// Each press pauses the dor pulse and rotates it about x over 0.5 s: to -80.29 for z 0 and 2, and
/// back to 0 for z 1. It disables the button so another press can't start a second rotation, and
/// the rotation's callback picks the next step. z is not changed here, so exactly one branch runs
/// per press.
/// </summary>
private void dor_btn(){	
	if(z==0){			
	iTween.Pause(GameObject.Find("dor"));
	iTween.RotateTo(GameObject.Find("dor"),iTween.Hash("x",-80.29f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));	
	GameObject.Find("dor").GetComponent<tk2dButton>().enabled = false;	
	}
	if(z==1){			
	iTween.Pause(GameObject.Find("dor"));
	iTween.RotateTo(GameObject.Find("dor"),iTween.Hash("x",0f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));	
	GameObject.Find("dor").GetComponent<tk2dButton>().enabled = false;	
	}
	if(z==2){			
	iTween.Pause(GameObject.Find("dor"));
	iTween.RotateTo(GameObject.Find("dor"),iTween.Hash("x",-80.29f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",gameObject));	
	GameObject.Find("dor").GetComponent<tk2dButton>().enabled = false;	
	}
}
/// <summary>
/// For shapes 1 to 4, starts a looping scale on the shp object, adds a drag6 component to it and
/// sets GameManager p1.
/// </summary>
private void step3(){
	if (GameManager.Instance.shape == 1) {
	iTween.ScaleTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("shp"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p1 = true;
	}
	if (GameManager.Instance.shape == 2) {
	iTween.ScaleTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("shp"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p1 = true;
	}
	if (GameManager.Instance.shape == 3) {
	iTween.ScaleTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("shp"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p1 = true;
	}
	if (GameManager.Instance.shape == 4) {
	iTween.ScaleTo(GameObject.Find("shp"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("shp"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p1 = true;
	}
}
/// <summary>
/// Public re-arm for the second press: enables the dor button, loops its scale at 1.03 and moves z
/// from 0 to 1, so the next press rotates it back to 0 and leads to step5.
/// </summary>
public void step4(){	
	GameObject.Find("dor").GetComponent<tk2dButton>().enabled = true;
	iTween.ScaleTo(GameObject.Find("dor"),iTween.Hash("x",1.03f,"y",1.03f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	z++;
}
/// <summary>
/// Loops a scale on the btn object and enables its button; oven_btn pauses this tween and disables
/// the button again.
/// </summary>
private void step5(){		
	iTween.ScaleTo(GameObject.Find("btn"),iTween.Hash("x",1.1f,"y",1.1f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("btn").GetComponent<tk2dButton>().enabled = true;
}
/// <summary>
/// Starts the countdown from i = 10 with a 0.5 s first delay and plays the clock audio, which
/// countdown stops at zero.
/// </summary>
private void oven_btn(){	
	iTween.Pause(GameObject.Find("btn"));	
	i = 10;	
	GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;	
	StartCoroutine(countdown(0.5f));
	GameObject.Find("clock").GetComponent<AudioSource>().Play();
}
/// <summary>
/// Each tick waits, lowers i and shows it, then schedules the next tick 0.6 s later while i is at
/// least 1. From i = 10 the display reads 9 after 0.5 s, 5 after 0.5 + 4 × 0.6 = 2.9 s and 0 after
/// 0.5 + 9 × 0.6 = 5.9 s.
/// </summary>
IEnumerator countdown (float duration){
yield return new WaitForSeconds (duration);	
i -= 1;
count.text =string.Format(""+i);
if (i >= 1){    		
		StartCoroutine(countdown(0.6f));
			// At the value 5, the shp object of the current shape becomes fully transparent and
			// the sh object of the same shape fully opaque.
			if (i == 5) {
            if (GameManager.Instance.shape == 1) {
				GameObject.Find("shp"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
				GameObject.Find("sh"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
			if (GameManager.Instance.shape == 2) {
				GameObject.Find("shp"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
				GameObject.Find("sh"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
			if (GameManager.Instance.shape == 3) {
				GameObject.Find("shp"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
				GameObject.Find("sh"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
			if (GameManager.Instance.shape == 4) {
				GameObject.Find("shp"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
				GameObject.Find("sh"+GameManager.Instance.shape).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
			}
			}	
	}		   
	// The tick that reaches 0 schedules no further tick. It stops the clock audio, destroys the
	// text mesh component and runs step6 one second later.
	if (i == 0) {																
		GameObject.Find("clock").GetComponent<AudioSource>().Stop ();
		Destroy(count);
	Invoke("step6",1f);
	Debug.Log("step6 calls");
	}	
}
/// <summary>
/// Re-arms the dor object for its third press: z goes from 1 to 2, so dor_btn then rotates it to
/// -80.29 and calls step7.
/// </summary>
private void step6(){	
	z++;	
		GameObject.Find("dor").GetComponent<tk2dButton>().enabled = true;
	iTween.ScaleTo(GameObject.Find("dor"),iTween.Hash("x",1.04f,"y",1.03f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));

}
/// <summary>
/// For shapes 1 to 4, loops a scale on the sh object, adds a drag6 component to it and sets
/// GameManager p2.
/// </summary>
private void step7(){
	if (GameManager.Instance.shape == 1) {
	iTween.ScaleTo(GameObject.Find("sh"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("sh"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p2 = true;
	}
	if (GameManager.Instance.shape == 2) {
	iTween.ScaleTo(GameObject.Find("sh"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("sh"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p2 = true;
	}
	if (GameManager.Instance.shape == 3) {
	iTween.ScaleTo(GameObject.Find("sh"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("sh"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p2 = true;
	}
	if (GameManager.Instance.shape == 4) {
	iTween.ScaleTo(GameObject.Find("sh"+GameManager.Instance.shape),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("sh"+GameManager.Instance.shape).AddComponent<drag6>();
	GameManager.Instance.p2 = true;
	}
}
/// <summary>
/// Public; branches on lv. Level 3 slides bg1 to the origin, loops a scale on tx1 and calls step9
/// after 3 s. Level 2 slides bg2, loops tx2, and requests step9 both on tween completion and after
/// 6 s. Any other level sets p50 and invokes loadscene. countdowns also calls this after each
/// matched pair.
/// </summary>
public void step8(){	
	if(GameManager.Instance.lv==3) {
	iTween.MoveTo(GameObject.Find("bg1"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
	iTween.ScaleTo(GameObject.Find ("tx1"),iTween.Hash("x",1.2f,"y",1.2f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	Invoke ("step9",3f);
	}
if(GameManager.Instance.lv==2) {
	iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",0f,"y",0f,"time",0.5f,"easeType",iTween.EaseType.linear,"oncomplete","step9","oncompletetarget",gameObject));	
	iTween.ScaleTo(GameObject.Find ("tx2"),iTween.Hash("x",1.2f,"y",1.2f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));
	Invoke("step9",6f);
	}
if(GameManager.Instance.lv!=3 && GameManager.Instance.lv!=2){	
	// p50 is assigned after this call but still before loadscene runs, because Invoke delays it by
	// 0.1 s; loadscene needs p50 set to pass its check.
	Invoke("loadscene",0.1f);    
	GameManager.Instance.p50 = true;
	}
}
/// <summary>
/// For level 3, hides tx1, sends g1 to g6 ping-ponging between where they stand and a random point
/// inside each one's own x/y range, and enables their buttons. The level 2 branch is empty, so
/// step9 calls made at that level do nothing.
/// </summary>
private void step9(){	
	if(GameManager.Instance.lv==3){
	GameObject.Find("tx1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	iTween.MoveTo(GameObject.Find("g1"),iTween.Hash("x",Random.Range(-2.29f, 1.63f),"y",Random.Range(1.3f, -1.62f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("g2"),iTween.Hash("x",Random.Range(-2.49f, 2.10f),"y",Random.Range(0.88f, -0.97f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("g3"),iTween.Hash("x",Random.Range(-2.56f, 2.16f),"y",Random.Range(-1.75f, -0.68f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("g4"),iTween.Hash("x",Random.Range(-1.44f, 1.01f),"y",Random.Range(-1.85f, 1.93f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("g5"),iTween.Hash("x",Random.Range(-2.11f, -0.43f),"y",Random.Range(-1.8f, 0.95f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("g6"),iTween.Hash("x",Random.Range(-2.3f, 1.7f),"y",Random.Range(1.16f, 1.51f),"time",1.2f,"speed",1f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));
	GameObject.Find("g1").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("g2").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("g3").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("g4").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("g5").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("g6").GetComponent<tk2dButton>().enabled = true;
	}	
	if(GameManager.Instance.lv==2){
	}

}
/// <summary>
/// On level 3, each btng handler disables its g button, plays the task audio and apl_part
/// particles, and freezes that g tween. It shows the matching k object, hides the g object and sets
/// one flag: p3 for g1 through p8 for g6. The invoked loadscene finishes only once all six flags
/// are set.
/// </summary>
private void btng1(){	
	if(GameManager.Instance.lv==3){
	GameObject.Find("g1").GetComponent<tk2dButton>().enabled = false;	
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
	iTween.Pause(GameObject.Find("g1"));
	GameObject.Find("k1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p3 = true;
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Same as btng1 for g2 and k2, setting p4.
/// </summary>
private void btng2(){	
	if(GameManager.Instance.lv==3){
	GameObject.Find("g2").GetComponent<tk2dButton>().enabled = false;	
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();		
	iTween.Pause(GameObject.Find("g2"));
	GameObject.Find("k2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p4 = true;		
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Same as btng1 for g3 and k3, setting p5.
/// </summary>
private void btng3(){
if(GameManager.Instance.lv==3){
	GameObject.Find("g3").GetComponent<tk2dButton>().enabled = false;	
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
	iTween.Pause(GameObject.Find("g3"));
	GameObject.Find("k3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p5 = true;
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Same as btng1 for g4 and k4, setting p6.
/// </summary>
private void btng4(){
if(GameManager.Instance.lv==3){
	GameObject.Find("g4").GetComponent<tk2dButton>().enabled = false;	
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
	iTween.Pause(GameObject.Find("g4"));
	GameObject.Find("k4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p6 = true;
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Same as btng1 for g5 and k5, setting p7.
/// </summary>
private void btng5(){
if(GameManager.Instance.lv==3){
	GameObject.Find("g5").GetComponent<tk2dButton>().enabled = false;	
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
	iTween.Pause(GameObject.Find("g5"));
	GameObject.Find("k5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p7 = true;
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Same as btng1 for g6 and k6, setting p8.
/// </summary>
private void btng6(){
if(GameManager.Instance.lv==3){
	GameObject.Find("g6").GetComponent<tk2dButton>().enabled = false;
	GameObject.Find("task").GetComponent<AudioSource>().Play();
	GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
	iTween.Pause(GameObject.Find("g6"));
	GameObject.Find("k6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("g6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);			
	GameManager.Instance.p8 = true;
	Invoke("loadscene",0.1f);
	}
}
/// <summary>
/// Level 2 only: shows z1 and sets p10. Since p10 is then true, the branch depends only on p12.
/// With p12 set, z1 and z3 are shown; without it, both end transparent, z1 included.
/// </summary>
private void cardbtn1(){
	if(GameManager.Instance.lv==2){
	GameObject.Find("z1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameManager.Instance.p10=true;
	if(GameManager.Instance.p10 && GameManager.Instance.p12){
	GameObject.Find("z1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("z3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	}
	else{
	GameObject.Find("z1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	GameObject.Find("z3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	}
	}
}
/// <summary>
/// Handles one pick, temp being the card number. tx2 is hidden on every call, whatever the level.
/// The first pick stores temp in GameManager check and the second in check1. Each records that z
/// object's sprite id, shows the z object, hides the c object and disables its button. Once both
/// picks are made, later calls do nothing until countdowns clears card1 and card2.
/// </summary>
private void cardbtn(int temp){
	GameObject.Find("tx2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	if(GameManager.Instance.lv==2) {
	if(!card1){
	GameManager.Instance.check = temp;
	Debug.Log("temp"+temp);
	card1 = true;
	spriteid = GameObject.Find("z"+GameManager.Instance.check).GetComponent<tk2dSprite>().spriteId;
	GameObject.Find("z"+GameManager.Instance.check).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("c"+GameManager.Instance.check).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	GameObject.Find("c"+GameManager.Instance.check).GetComponent<tk2dButton>().enabled = false;
	Debug.Log("spriteid"+spriteid);
	}
	else if(!card2){
	
	card2 = true;
	GameManager.Instance.check1 = temp;
	Debug.Log("temp:"+temp);
	spriteid1 = GameObject.Find("z"+GameManager.Instance.check1).GetComponent<tk2dSprite>().spriteId;
	GameObject.Find("z"+GameManager.Instance.check1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("c"+GameManager.Instance.check1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	GameObject.Find("c"+GameManager.Instance.check1).GetComponent<tk2dButton>().enabled = false;
	Debug.Log("card2");
	Debug.Log("spriteid1:"+spriteid1);
	// countdowns waits a second before reading p51, so setting p51 after starting it is still in
	// time.
	StartCoroutine(countdowns(1f));
	GameManager.Instance.p51 = true;
	}
	
	}
}
/// <summary>
/// &amp;&amp; binds tighter than ||, so this passes when all of p3 to p8 are set, or when p50 alone
/// is set. On success it shows and enables next, plays the greet audio and part particles, and
/// loops a scale on next. It also clears all seven flags, so a later call does nothing until they
/// are set again.
/// </summary>
public void loadscene(){
if(GameManager.Instance.p3 && GameManager.Instance.p4 && GameManager.Instance.p5 && GameManager.Instance.p6 && GameManager.Instance.p7 && GameManager.Instance.p8 || GameManager.Instance.p50){

	GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("greet").GetComponent<AudioSource>().Play();
	GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	Debug.Log("finale");

	GameManager.Instance.p3 = false;
	GameManager.Instance.p4 = false;
	GameManager.Instance.p5 = false;
	GameManager.Instance.p6 = false;
	GameManager.Instance.p7 = false;
	GameManager.Instance.p8 = false;
	GameManager.Instance.p50 = false;
	GameObject.Find("part").GetComponent<ParticleSystem>().Play();	
	iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",gameObject));	
	}		
}
/// <summary>
/// The next button is disabled before scene7 loads, so it no longer responds to presses.
/// </summary>
private void next_btn(){		
	GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("click").GetComponent<AudioSource>().Play();
	Application.LoadLevel("scene7");
}
void Update () {
	
}
/// <summary>
/// Waits one second while both picked z objects stay shown, then compares the picks. A match needs
/// both picks, equal sprite ids and p51. On a match, both z objects stay shown, their c buttons
/// stay off, the tk2dButton is removed from both z objects and the pair is counted in x. Any other
/// outcome clears the picks, shows and re-enables both c objects and hides both z objects.
/// </summary>
IEnumerator countdowns (float duration){
yield return new WaitForSeconds (duration);	
	if(card1 && card2 && spriteid==spriteid1 && GameManager.Instance.p51){		
		Debug.Log("test");
		GameObject.Find("task").GetComponent<AudioSource>().Play();		
		GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("z"+GameManager.Instance.check).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
		GameObject.Find("z"+GameManager.Instance.check1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
		GameObject.Find("c"+GameManager.Instance.check).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("c"+GameManager.Instance.check1).GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("z"+GameManager.Instance.check1).GetComponent<tk2dButton>());				
		Destroy(GameObject.Find("z"+GameManager.Instance.check).GetComponent<tk2dButton>());
		x++;
		card1=false;
		card2=false;
		GameManager.Instance.p51 = false;
		Debug.Log("value"+x);					
		// x starts at 1, so this fires on the fourth match (2, 3, 4, then 5). p50 is set before
		// the delayed loadscene runs, which lets it pass.
		if(x==5){
		Debug.Log("value"+x);
		Invoke("loadscene",0.1f);    		
		GameManager.Instance.p50 = true;
		}
		// Runs after every match; on level 2 it slides bg2 again and schedules step9, which does
		// nothing at that level.
		step8();				
	}
	else {
	Debug.Log("test2");
	card1=false;
	card2=false;
	GameObject.Find("c"+GameManager.Instance.check).GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("c"+GameManager.Instance.check1).GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("c"+GameManager.Instance.check).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("c"+GameManager.Instance.check1).GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
	GameObject.Find("z"+GameManager.Instance.check).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	GameObject.Find("z"+GameManager.Instance.check1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0f);
	}
}
}
