// Part of the plain stand-in for the Unity engine: the transform tree (position, rotation, scale, children, name lookup).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal readonly List<Transform> _children = new List<Transform>();
		internal Vector3 _localPosition = new Vector3(0f, 0f, 0f);
		internal Quaternion _localRotation = new Quaternion(0f, 0f, 0f, 1f);
		internal Vector3 _localScale = new Vector3(1f, 1f, 1f);

		protected Transform() { }

		// ---- tree ----

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if ((object)newParent == (object)_parent) return;
			for (Transform t = newParent; t != null; t = t._parent)
				if (t == this) throw new InvalidOperationException("Can't parent a transform to its own child.");
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			bool wasLive = gameObject.Live;
			if (_parent != null) _parent._children.Remove(this);
			_parent = newParent;
			if (newParent != null) newParent._children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = newParent == null ? new Vector3(1f, 1f, 1f) : newParent.lossyScale;
				_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			bool isLive = gameObject.Live;
			if (wasLive && !isLive) Lifecycle.Deactivating(gameObject);
			else if (!wasLive && isLive) Lifecycle.Activated(gameObject);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t._parent != null) t = t._parent;
				return t;
			}
		}

		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }

		/// <summary>Child by name or "a/b" path; a placeholder answers a missing name with a new placeholder child.</summary>
		public Transform Find(string name)
		{
			Transform found = FindStrict(name);
			if (found != null || !gameObject.isPlaceholder || gameObject._destroyed || string.IsNullOrEmpty(name)) return found;
			// Unity's Find gives null for any missing name. Here only a placeholder builds the
			// missing path, part by part. Parts that already exist are reused, and each missing
			// one becomes a new placeholder child under the last part found.
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = t.FindStrict(part);
				if (next == null)
				{
					GameObject child = Engine.NewPlaceholder(part, gameObject._isAsset);
					child.transform.SetParent(t, false);
					next = child.transform;
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		internal Transform FindStrict(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				if (part == "..") next = t._parent;
				else
					foreach (Transform c in t._children)
						if (c.gameObject.name == part && !c._destroyed) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		// ---- local values ----

		public Vector3 localPosition
		{
			get { return _localPosition; }
			set { _localPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return _localRotation; }
			set { _localRotation = Rot.Normalize(value); }
		}

		public Vector3 localScale
		{
			get { return _localScale; }
			set { _localScale = value; }
		}

		// ---- world values ----

		public Vector3 position
		{
			get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? _localRotation : Rot.Mul(_parent.rotation, _localRotation); }
			set { localRotation = _parent == null ? value : Rot.Mul(Rot.Inverse(_parent.rotation), value); }
		}

		public Vector3 eulerAngles
		{
			get { return Rot.ToEuler(rotation); }
			set { rotation = Rot.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get
			{
				// The scale is the product of the local scales, axis by axis, with rotations left
				// out. Under a rotated parent with uneven scale this differs from Unity's
				// lossyScale, which takes rotation into account.
				Vector3 s = _localScale;
				for (Transform t = _parent; t != null; t = t._parent)
					s = new Vector3(s.x * t._localScale.x, s.y * t._localScale.y, s.z * t._localScale.z);
				return s;
			}
		}

		public Vector3 up
		{
			get { return Rot.Apply(rotation, new Vector3(0f, 1f, 0f)); }
			set { rotation = Rot.FromTo(new Vector3(0f, 1f, 0f), value); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 scaled = new Vector3(p.x * _localScale.x, p.y * _localScale.y, p.z * _localScale.z);
			Vector3 local = Rot.Add(_localPosition, Rot.Apply(_localRotation, scaled));
			return _parent == null ? local : _parent.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 inParent = _parent == null ? p : _parent.InverseTransformPoint(p);
			Vector3 d = Rot.Apply(Rot.Inverse(_localRotation), Rot.Sub(inParent, _localPosition));
			return new Vector3(Div(d.x, _localScale.x), Div(d.y, _localScale.y), Div(d.z, _localScale.z));
		}

		public Vector3 TransformDirection(Vector3 d) { return Rot.Apply(rotation, d); }

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- movement ----

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.World) position = Rot.Add(position, translation);
			else position = Rot.Add(position, TransformDirection(translation));
		}

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Rot.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = Rot.Mul(_localRotation, q);
			else rotation = Rot.Mul(q, rotation);
		}

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = Rot.Mul(_localRotation, Rot.AngleAxis(angle, axis));
			else rotation = Rot.Mul(Rot.AngleAxis(angle, axis), rotation);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Rot.AngleAxis(angle, axis);
			position = Rot.Add(point, Rot.Apply(q, Rot.Sub(position, point)));
			rotation = Rot.Mul(q, rotation);
		}
	}

	/// <summary>Quaternion arithmetic used by Transform, on the plain x/y/z/w fields.</summary>
	internal static class Rot
	{
		const float Deg = (float)(Math.PI / 180.0);

		internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		internal static Vector3 Sub(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		internal static Quaternion Normalize(Quaternion q)
		{
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			if (n < 1e-8f) return new Quaternion(0f, 0f, 0f, 1f);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		internal static Vector3 Apply(Quaternion q, Vector3 v)
		{
			Quaternion r = Mul(Mul(q, new Quaternion(v.x, v.y, v.z, 0f)), Inverse(q));
			return new Vector3(r.x, r.y, r.z);
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			if (len < 1e-8f) return new Quaternion(0f, 0f, 0f, 1f);
			float h = angle * Deg * 0.5f, s = (float)Math.Sin(h) / len;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(h));
		}

		// Unity order: rotate about z, then x, then y.
		internal static Quaternion Euler(Vector3 e)
		{
			return Mul(AngleAxis(e.y, new Vector3(0f, 1f, 0f)), Mul(AngleAxis(e.x, new Vector3(1f, 0f, 0f)), AngleAxis(e.z, new Vector3(0f, 0f, 1f))));
		}

		internal static Vector3 ToEuler(Quaternion q)
		{
			double x = q.x, y = q.y, z = q.z, w = q.w;
			double sinX = 2 * (w * x - y * z);
			sinX = Math.Max(-1, Math.Min(1, sinX));
			double ex = Math.Asin(sinX);
			double ey, ez;
			if (Math.Abs(sinX) < 0.99999)
			{
				ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
			}
			else
			{
				ey = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				ez = 0;
			}
			return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
		}

		static float Wrap(double radians)
		{
			double d = radians * 180.0 / Math.PI;
			d %= 360.0;
			if (d < 0) d += 360.0;
			if (d >= 359.9999) d = 0;
			return (float)d;
		}

		internal static Quaternion FromTo(Vector3 from, Vector3 to)
		{
			double fl = Math.Sqrt(from.x * from.x + from.y * from.y + from.z * from.z);
			double tl = Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
			if (fl < 1e-8 || tl < 1e-8) return new Quaternion(0f, 0f, 0f, 1f);
			double fx = from.x / fl, fy = from.y / fl, fz = from.z / fl;
			double tx = to.x / tl, ty = to.y / tl, tz = to.z / tl;
			double dot = fx * tx + fy * ty + fz * tz;
			if (dot < -0.999999)
			{
				// Opposite: half turn about an axis perpendicular to "from" (z first, as 2D code expects).
				double ax = -fz * fx, ay = -fz * fy, az = 1 - fz * fz;
				if (az < 0.01) { ax = 1 - fx * fx; ay = -fx * fy; az = -fx * fz; }
				double al = Math.Sqrt(ax * ax + ay * ay + az * az);
				return new Quaternion((float)(ax / al), (float)(ay / al), (float)(az / al), 0f);
			}
			double cx = fy * tz - fz * ty, cy = fz * tx - fx * tz, cz = fx * ty - fy * tx;
			return Normalize(new Quaternion((float)cx, (float)cy, (float)cz, (float)(1 + dot)));
		}
	}
}
