using System.Windows;
using System.Windows.Media;
namespace ZALVERO.Core
{
	/// <summary>
	/// All state is static, so the class works on one element at a time: the last one passed to
	/// AddTransformGroup. The properties below need that call first, because before it the
	/// transform fields are null.
	/// </summary>
	public class TransformManager
	{
		private static FrameworkElement m_Element;
		private static TransformCollection m_TransformCollection;
		private static TransformGroup m_TransformGroup;
		private static RotateTransform m_RotateTransform;
		private static ScaleTransform m_ScaleTransform;
		private static SkewTransform m_SkewTransform;
		private static TranslateTransform m_TranslateTransform;

		public TransformManager()
		{
		}

		//=======================================================
		//Our collection will keep its own variables to do garbage collection. Probably
		//more than we need, but just in case...
		private static void DoGarbageCollection()
		{
			//collect garbage
			m_Element = null;
			// Every field is cleared so no reference to the previous element or its transforms
			// survives into the next load.
			m_TransformCollection = null;
			m_TransformGroup = null;
			m_RotateTransform = null;
			m_ScaleTransform = null;
			m_SkewTransform = null;
			m_TranslateTransform = null;
		}

		//=========================================================
		/// <summary>
		/// Builds and adds the transform group to the element.
		/// </summary>
		/// <param name="element">the Windows.FrameworkElement on which to operate</param>
		public static void AddTransformGroup(FrameworkElement element)
		{
			if (element != null) {
				//garbage collection first
				DoGarbageCollection();

				//list the tranform labeled 'element'
				m_Element = element;

				// Rotation, scale and skew pivot on the element's centre rather than its top-left
				// corner.
				m_Element.RenderTransformOrigin = new Point(0.5, 0.5);
				m_TransformGroup = new TransformGroup();

				//cast it to TransformCollection
				m_TransformCollection = (TransformCollection)element.RenderTransform.GetValue(TransformGroup.ChildrenProperty);

				// An empty collection gets a fresh set at identity values: angle 0, scale 1, skew
				// 0 and offset 0.
				if (m_TransformCollection.Count == 0) {
					//List is empty, so add all of the transforms to the element. Set the initial values for all as well
					m_RotateTransform = new RotateTransform(0.0);
					m_ScaleTransform = new ScaleTransform(1.0, 1.0);
					m_SkewTransform = new SkewTransform(0.0, 0.0);
					m_TranslateTransform = new TranslateTransform(0.0, 0.0);

					//Add them to the group, then apply the group.
					m_TransformGroup.Children.Add(m_RotateTransform);
					m_TransformGroup.Children.Add(m_ScaleTransform);
					m_TransformGroup.Children.Add(m_SkewTransform);
					// WPF applies group children in order. Translation comes last, so it moves the
					// element in parent coordinates, unaffected by the rotation, scale and skew
					// before it.
					m_TransformGroup.Children.Add(m_TranslateTransform);
					m_Element.RenderTransform = m_TransformGroup;
				} else {
					//List already contains transforms, so look for any existing transforms
					foreach (Transform oItem in m_TransformCollection) {
						// Existing transforms are reused, which keeps the current angle, scale and
						// offset. If a type appears more than once, the last one found wins.
						if (oItem is RotateTransform) {
							m_RotateTransform = (RotateTransform)oItem;
						}

						if (oItem is ScaleTransform) {
							m_ScaleTransform = (ScaleTransform)oItem;
						}

						if (oItem is SkewTransform) {
							m_SkewTransform = (SkewTransform)oItem;
						}

						if (oItem is TranslateTransform) {
							m_TranslateTransform = (TranslateTransform)oItem;
						}
					}

					//Add and apply the transforms
					m_TransformGroup.Children.Add(m_RotateTransform ?? (m_RotateTransform = new RotateTransform(0.0)));
					// The group is rebuilt in the same fixed order, whatever order the existing
					// children had.
					m_TransformGroup.Children.Add(m_ScaleTransform ?? (m_ScaleTransform = new ScaleTransform(1.0, 1.0)));
					m_TransformGroup.Children.Add(m_SkewTransform ?? (m_SkewTransform = new SkewTransform(0.0, 0.0)));
					m_TransformGroup.Children.Add(m_TranslateTransform ?? (m_TranslateTransform = new TranslateTransform(0.0, 0.0)));
					m_Element.RenderTransform = m_TransformGroup;
				}
			}
		}

		//*************************************************************
		//Begin Property Definitions
		public static FrameworkElement Element
		{
			get { return m_Element; }
			// Setting this does not rebuild the transforms. The setters below would then write the
			// previous element's group onto the new element.
			set { m_Element = value; }
		}

		public static double RotateTransformAngle
		{
			get { return m_RotateTransform.Angle; }
			set {
				// The group already holds this transform, so changing the angle is what updates
				// the rendering.
				m_RotateTransform.Angle = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double ScaleTransformX
		{
			get { return m_ScaleTransform.ScaleX; }
			set {
				m_ScaleTransform.ScaleX = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double ScaleTransformY
		{
			get { return m_ScaleTransform.ScaleY; }
			set {
				m_ScaleTransform.ScaleY = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double SkewTransformX
		{
			get { return m_SkewTransform.AngleX; }
			set {
				m_SkewTransform.AngleX = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double SkewTransformY
		{
			get { return m_SkewTransform.AngleY; }
			set {
				m_SkewTransform.AngleY = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double TranslateTransformX
		{
			get { return m_TranslateTransform.X; }
			set {
				m_TranslateTransform.X = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}

		public static double TranslateTransformY
		{
			get { return m_TranslateTransform.Y; }
			set {
				m_TranslateTransform.Y = value;
				m_Element.RenderTransform = m_TransformGroup;
			}
		}
	}
}
