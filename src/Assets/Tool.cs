using UnityEngine;

// Token: 0x0200003C RID: 60
[RequireComponent(typeof(BoxCollider2D))]
public class Tool : MonoBehaviour
{
	// Token: 0x06000186 RID: 390 RVA: 0x00008130 File Offset: 0x00006530
	private void Awake()
	{
		// startPosition is taken at first activation. ChoiceTool and OnDone both return the tool
		// to it.
		this.startPosition = base.transform.position;
		// Awake throws unless objects named "GameController" and "AudioManager" exist. A
		// BoxCollider2D is required so OnMouseUp can fire.
		this.controller = GameObject.Find("GameController").GetComponent<GameController>();
		this.audio_manager = GameObject.Find("AudioManager").GetComponent<AudioManager>();
		this.UseAnim = base.gameObject.GetComponent<Animator>();
		// Falls back to the tool's own transform when there is no child named "pivot".
		this.Pivot = base.transform.Search("pivot");
		if (this.Pivot == null)
		{
			this.Pivot = base.gameObject.transform;
		}
		if (this.UseProgressBar)
		{
			this.controller.ProgressBar.gameObject.SetActive(true);
			// The value is assigned before the new range. Slider clamps it to whatever range is
			// current at each of these steps.
			this.controller.ProgressBar.value = this.startValue;
			this.controller.ProgressBar.minValue = this.minValue;
			this.controller.ProgressBar.maxValue = this.maxValue;
		}
		this.OnPick();
	}

	// Token: 0x06000187 RID: 391 RVA: 0x00003EBD File Offset: 0x000022BD
	private void OnMouseUp()
	{
		if (this.UseOnPointerUp)
		{
			this.UseTool();
		}
	}

	// Token: 0x06000188 RID: 392 RVA: 0x0000826C File Offset: 0x0000666C
	private void Update()
	{
		// canDrag is set by ToolPick.ChoiceTool. If the pointer is more than 0.1 world units from
		// the tool and UseOnPointerUp is off, the tool tries to act before following the pointer.
		// The tool keeps its own z.
		if (this.canDrag)
		{
			Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
			Vector3 pointer = Camera.main.ScreenToWorldPoint(position) + this.offset;
			if (Vector2.Distance(pointer, base.transform.position) > 0.1f && !this.UseOnPointerUp)
			{
				this.UseTool();
			}
			base.transform.position = new Vector3(pointer.x, pointer.y, base.transform.position.z);
		}
	}

	// Token: 0x06000189 RID: 393 RVA: 0x00008320 File Offset: 0x00006720
	private void OnDone()
	{
		// The tool resets, hides, and hands over to the next step. Audio is stopped only if it is
		// still playing.
		if (this.UseAnim != null)
		{
			this.UseAnim.SetBool("Use", false);
		}
		this.controller.ProgressBar.gameObject.SetActive(false);
		base.transform.position = this.startPosition;
		base.gameObject.SetActive(false);
		this.EnabledNext();
		if (this.audio_manager.Audios[this.AudioIndex].isPlaying && this.UseAudio)
		{
			this.audio_manager.StopAudio(this.AudioIndex);
		}
	}

	// Token: 0x0600018A RID: 394 RVA: 0x000083B4 File Offset: 0x000067B4
	private void EnabledNext()
	{
		// myToolPick must be set, which ToolPick.ChoiceTool does. The next picker, when set, takes
		// priority over the Next button.
		if (this.myToolPick.NextPickTool != null)
		{
			this.myToolPick.NextPickTool.SetBool("Scale", true);
			this.myToolPick.NextPickTool.gameObject.GetComponent<ToolPick>().CanChoise = true;
		}
		else if (this.Nextbtn != null)
		{
			this.Nextbtn.SetActive(true);
		}
	}

	// Token: 0x0600018B RID: 395 RVA: 0x00008428 File Offset: 0x00006828
	private void OnPick()
	{
		this.controller.CurTool = base.gameObject;
		this.controller.ControlArrow("end", this.ArrowInt, true);
	}

	// Token: 0x0600018C RID: 396 RVA: 0x0000845C File Offset: 0x0000685C
	public void UseTool()
	{
		// Acts only within useRadius of Target, measured from Pivot, and only if the tool has
		// moved since its last use. With Pivot at (0,0) and Target at (0.8,0.6) the distance is
		// exactly 1, which is allowed.
		float distance = Vector2.Distance(this.Pivot.position, this.Target.transform.position);
		if (distance <= this.useRadius && this.metpos != base.transform.position)
		{
			this.OnBeginUse();
		}
	}

	// Token: 0x0600018D RID: 397 RVA: 0x000084B8 File Offset: 0x000068B8
	public void OnBeginUse()
	{
		this.metpos = base.transform.position;
		// AudioIndex must be a valid index into Audios.
		if (!this.audio_manager.Audios[this.AudioIndex].isPlaying && this.UseAudio)
		{
			this.audio_manager.PlayAudio(this.AudioIndex);
		}
		this.controller.ControlArrow("end", this.ArrowInt, false);
		StepLerp stepLerp = this.Target.GetComponent<StepLerp>();
		Animator animator = this.Target.GetComponent<Animator>();
		// The target's animator is ignored unless UseTargetAnim is set.
		if (!this.UseTargetAnim)
		{
			animator = null;
		}
		if (this.UseAnim != null)
		{
			this.UseAnim.SetBool("Use", true);
		}
		if (animator != null)
		{
			if (!animator.enabled)
			{
				animator.enabled = true;
			}
			animator.SetInteger("Use", 1);
			// On this path the tool deactivates itself at once and OnDone is not called.
			base.gameObject.SetActive(false);
		}
		if (stepLerp != null)
		{
			// The finish check comes before the increment, so the use that reaches maxValue does
			// not finish the tool. With max 1 and Duration 0.25 starting from 0, the 4th use
			// reaches 1 and the 5th calls OnDone. The slider clamps at maxValue, so the equality
			// can be met.
			if (this.UseProgressBar && this.controller.ProgressBar.value == this.maxValue)
			{
				this.OnDone();
			}
			this.controller.ProgressBar.value += this.Duration;
			if (this.HackTool && this.controller.ProgressBar.value >= 1f)
			{
				// Once the bar reaches 1, StepLerp receives half the value with increment off. For
				// example, a value of 1.5 is passed as 0.75.
				stepLerp.Use(this.controller.ProgressBar.value / 2f, false);
				return;
			}
			stepLerp.Use(this.controller.ProgressBar.value, this.UseToolIngrement);
		}
	}

	// Token: 0x04000422 RID: 1058
	private const float DropRadius = 2f;

	// Token: 0x04000423 RID: 1059
	private AudioManager audio_manager;

	// Token: 0x04000424 RID: 1060
	public int AudioIndex;

	// Token: 0x04000425 RID: 1061
	public bool UseAudio;

	// Token: 0x04000426 RID: 1062
	private GameController controller;

	// Token: 0x04000427 RID: 1063
	public Vector3 startPosition;

	// Token: 0x04000428 RID: 1064
	private Vector3 screenPoint;

	// Token: 0x04000429 RID: 1065
	private Vector3 offset;

	// Token: 0x0400042A RID: 1066
	public bool canDrag;

	// Token: 0x0400042B RID: 1067
	public GameObject Target;

	// Token: 0x0400042C RID: 1068
	private float useRadius = 1f;

	// Token: 0x0400042D RID: 1069
	private Animator UseAnim;

	// Token: 0x0400042E RID: 1070
	public Transform Pivot;

	// Token: 0x0400042F RID: 1071
	public ToolPick myToolPick;

	// Token: 0x04000430 RID: 1072
	public bool UseOnPointerUp;

	// Token: 0x04000431 RID: 1073
	public int targetInt;

	// Token: 0x04000432 RID: 1074
	public bool UseTargetAnim;

	// Token: 0x04000433 RID: 1075
	public bool HackTool;

	// Token: 0x04000434 RID: 1076
	public int ArrowInt;

	// Token: 0x04000435 RID: 1077
	public bool UseProgressBar;

	// Token: 0x04000436 RID: 1078
	public float Duration;

	// Token: 0x04000437 RID: 1079
	public GameObject Nextbtn;

	// Token: 0x04000438 RID: 1080
	public bool UseToolIngrement = true;

	// Token: 0x04000439 RID: 1081
	public float minValue;

	// Token: 0x0400043A RID: 1082
	public float maxValue;

	// Token: 0x0400043B RID: 1083
	public float startValue;

	// Token: 0x0400043C RID: 1084
	private Vector3 metpos;
}
