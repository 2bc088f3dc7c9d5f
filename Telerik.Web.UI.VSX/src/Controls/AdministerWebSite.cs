/*
 * A wizard control that collects a user name, password and password confirmation. On each login
 * text change it copies the three fields from the UI into the model. It marks the step valid only
 * when all three fields are empty, or when the name and password are filled and the confirmation
 * matches. GetPropertyValue exposes only the user name and password to the wizard, by key.
 */
using System;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Controls.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls
{
	internal class AdministerWebSite : WizardControl<AdministerWebSiteModel, AdministerWebSiteUI>
	{
		private const string UserName = "UserName";
		private const string Password = "Password";
		/// <summary>
		/// Prevents UI_TextChanged from being attached twice if PostInit runs again, which would
		/// make every change run the copy and validation twice.
		/// </summary>
		private bool subscribed = false;

		public AdministerWebSite(FieldInfo fieldInfo)
			: base(fieldInfo)
		{
			// Starts valid because InitModel clears all three fields, and all-empty fields count
			// as valid.
			IsValid = true;
		}

		public override object GetPropertyValue(string propertyName)
		{
			switch (propertyName)
			{
				case UserName:
					return Model.UserName;
				case Password:
					return Model.Password;
			}
			return null;
		}

		protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
		{
			Model.UserName = null;
			Model.Password = null;
			Model.ConfirmPassword = null;
		}

		protected override void PostInit()
		{
			base.PostInit();
			if (subscribed)
			{
				return;
			}
            UI.LoginTextChanged += new EventHandler(UI_TextChanged);
			subscribed = true;
		}

		protected override void InitUI()
		{
			UI.UserName = Model.UserName;
			UI.Password = Model.Password;
			UI.ConfirmPassword = Model.ConfirmPassword;
		}

		protected override IWizardControlModel CreateModel()
		{
			return new AdministerWebSiteModel();
		}

		protected override IWizardControlUI CreateUI(string typeName)
		{
			return new AdministerWebSiteUI();
		}

        void UI_TextChanged(object sender, EventArgs e)
		{
			Model.UserName = UI.UserName;
			Model.Password = UI.Password;
			Model.ConfirmPassword = UI.ConfirmPassword;

			// Example: "admin"/"x"/"x" is valid and ""/""/"" is valid, while "admin"/""/"" or a
			// mismatched "x"/"y" is invalid.
			if (!string.IsNullOrEmpty(Model.UserName) &&
				 !string.IsNullOrEmpty(Model.Password) &&
				 Model.Password == Model.ConfirmPassword)
			{
				SetValidState(true);
			}
			else if (string.IsNullOrEmpty(Model.UserName) &&
				 string.IsNullOrEmpty(Model.ConfirmPassword) &&
				 string.IsNullOrEmpty(Model.Password))
			{
				SetValidState(true);
			}
			else
			{
				SetValidState(false);
			}
		}
	}
}
