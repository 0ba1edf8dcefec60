using System;
using System.Collections;
using System.ComponentModel;					// Component, IExtenderProvider
using System.ComponentModel.Design;
using System.Drawing;							// Color
using System.Windows.Forms;						// Label
using System.Globalization;						// CultureInfo

/**************************************************************************************************/
/* Description: Framework component that lets you extend the features of a static control
*                that can be displayed on a form. Features included are:
*
*              1. Get/Set Localised Handling.
**************************************************************************************************/
namespace SolteTo.Framework.ControlExtenders
{
	/// <summary>
	/// Needs the GetLocalisationId and SetLocalisationId pair below to match this property name.
	/// The designer writes the Set call for each Label that has a value.
	/// </summary>
	[ProvideProperty("LocalisationId", typeof(Control))]
	public class StaticControlExtender : Component, IExtenderProvider
	{
		#region Private Data Members
		private System.ComponentModel.Container components;

		// Do not make the Container Private - let derived classes access it if they need to.
		internal Hashtable controlData = new Hashtable();
		#endregion

		#region Constructors & Destructor
		public StaticControlExtender(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public StaticControlExtender()
		{
			InitializeComponent();
		}
		#endregion

		#region Component Designer generated code

		#region InitializeComponent
		private void InitializeComponent()
		{ 
			components = new System.ComponentModel.Container();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#endregion

		#region IExtenderProvider Interface implementation
		// this function determines whether we want to add our properties to a target
		// control. We want to be able to set our properties on labels,
		// so return true if the target is a Label.
		// For all other controls, return false.
		bool IExtenderProvider.CanExtend(object target)
		{
			// Only Label targets receive LocalisationId. Text boxes get it from
			// EditControlExtender instead.
			if(target is Control && (target is Label))
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Private Functions
		/// <summary>
		/// Unlike EditControlExtender, registration here hooks no events; the entry only stores the
		/// id.
		/// </summary>
		ControlLocalisation GetInfo(Control ctrl)
		{
			// if the control info doesn't already exist,
			// create it
			if (controlData.Contains(ctrl))
			{
				return (ControlLocalisation) controlData[ctrl];
			}

			ControlLocalisation info = new ControlLocalisation();
			controlData.Add(ctrl, info);

			return info;
		}
		
		#endregion

		#region Public GetXXX / SetXXX Functions for each property

		[System.ComponentModel.Description("LocalisationId is the Property name on the Settings class for the Resource string to load.")]
		public string GetLocalisationId(Control ctrl)
		{
			// Unregistered labels return an empty id without being added.
			if (controlData.Contains(ctrl))
			{
				ControlLocalisation info = (ControlLocalisation) controlData[ctrl];
				return info.LocalisationId;
			}
			return String.Empty;
		}

		public void SetLocalisationId(Control ctrl, string localisationId)
		{
			ControlLocalisation info = GetInfo(ctrl);
			info.LocalisationId = localisationId;
		}

		#endregion

		/// <summary>
		/// Local helper class - to store per-control parameters and state.
		/// </summary>
		private class ControlLocalisation
		{
			public string LocalisationId  = string.Empty;
		}
	}
}
