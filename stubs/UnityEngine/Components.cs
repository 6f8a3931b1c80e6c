// Stand-in of the Unity engine (not Unity's code): the navigation agent, animation, audio and
// camera components. The agent walks straight to its destination; clips and sounds are only names.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 target;
		bool hasTarget;

		/// <summary>
		/// Kept when set while the agent is disabled.
		/// </summary>
		public Vector3 destination
		{
			get { return hasTarget ? target : transform.position; }
			set
			{
				target = value;
				hasTarget = true;
			}
		}

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		/// <summary>
		/// Moves speed units a second toward the destination, facing the way it walks, and stops
		/// exactly on it.
		/// </summary>
		void Update()
		{
			if (!hasTarget)
				return;
			Vector3 way = target - transform.position;
			float step = speed * Time.deltaTime;
			if (way.magnitude <= step) {
				transform.position = target;
				return;
			}
			transform.position = transform.position + way.normalized * step;
			Vector3 flat = new Vector3(way.x, 0, way.z);
			if (flat.magnitude > 0)
				transform.rotation = Quaternion.LookRotation(flat);
		}
	}

	public class Animation : Behaviour
	{
		internal string playing;

		public void Play(string clip)
		{
			playing = clip;
		}

		public void Stop(string clip)
		{
			if (playing == clip)
				playing = null;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (enabled)
				isPlaying = true;
		}
	}

	public class Camera : Behaviour
	{
		public float depth;
	}
}
