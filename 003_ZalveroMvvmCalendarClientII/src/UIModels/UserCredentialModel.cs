/*
 * Presents a user's credential to the UI as six DataWrappers, five strings and one
 * installationConfig, each owned by this model with shared static change arguments. The
 * constructor creates the wrappers, caches them and then attaches one rule per wrapper.
 * UserCredentialToUserCredentialModel fills a new instance from a UserCredential. IsValid and the
 * edit hooks combine the base behaviour with a pass over the cached wrappers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zalvero.DataModel.Calendar;
using Zalvero.Mvvm.Core;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.Mvvm.Calendar.ClientII.UIModels
{
/// <summary>
/// ViewModel for displaying a <see cref="UserCredential"/>.
/// </summary>
    public class UserCredentialModel : EditableValidatingObject
    {
        private DataWrapper<string> userID;
        private DataWrapper<string> userAgency;
        private DataWrapper<string> userState;
        private DataWrapper<string> userFDID;
        private DataWrapper<string> userJurisdiction;
        private DataWrapper<installationConfig> installConfig;

        private static PropertyChangedEventArgs userIDChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.UserID);
        private static PropertyChangedEventArgs userAgencyChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.UserAgency);
        private static PropertyChangedEventArgs userStateChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.UserState);
        private static PropertyChangedEventArgs userFDIDChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.UserFDID);
        private static PropertyChangedEventArgs userJurisdictionChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.UserJurisdiction);
        private static PropertyChangedEventArgs installConfigChangeArgs = ObservableHelper.CreateArgs<UserCredentialModel>(x => x.InstallConfig);

        /// <summary>
        /// This list is filled once in the constructor, after all six wrappers exist. IsValid and
        /// the three edit hooks reuse it instead of collecting the wrappers again.
        /// </summary>
        private IEnumerable<DataWrapperBase> cachedListOfDataWrappers;

        /// <summary>
        /// The rules are attached after caching and through the backing fields, so every wrapper
        /// must already be assigned by the setter calls before them.
        /// </summary>
        public UserCredentialModel()
        {
            this.UserID = new DataWrapper<string>(this, userIDChangeArgs);
            this.UserAgency = new DataWrapper<string>(this, userAgencyChangeArgs);
            this.UserState = new DataWrapper<string>(this, userStateChangeArgs);
            this.UserFDID = new DataWrapper<string>(this, userFDIDChangeArgs);
            this.UserJurisdiction = new DataWrapper<string>(this, userJurisdictionChangeArgs);
            this.InstallConfig = new DataWrapper<installationConfig>(this, installConfigChangeArgs);

            this.cachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties(this);

            // Each string rule fires only for an exact empty string. UserState "" breaks its rule,
            // while null passes this check because null does not equal string.Empty.
            this.userID.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.UserID.DataValue == string.Empty; }));

            this.userAgency.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.UserAgency.DataValue == string.Empty; }));

            this.userState.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.UserState.DataValue == string.Empty; }));

            this.userFDID.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.UserFDID.DataValue == string.Empty; }));

            this.userJurisdiction.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.UserJurisdiction.DataValue == string.Empty; }));

            // This is the only null test here: InstallConfig breaks its rule whenever its
            // DataValue is null.
            this.installConfig.AddRule(new SimpleRule("DataValue", "Can not be null",
                () => { return this.InstallConfig.DataValue == null; }));
        }

        /// <summary>
        /// Every property here has the same shape. The getter exposes the wrapper, and the private
        /// setter, reached only from the constructor, stores the wrapper and raises the property's
        /// change notification.
        /// </summary>
        public DataWrapper<string> UserID
        {
            get
            {
                return this.userID;
            }
            private set
            {
                this.userID = value;
                NotifyPropertyChanged(userIDChangeArgs);
            }
        }

        public DataWrapper<string> UserAgency
        {
            get
            {
                return this.userAgency;
            }
            private set
            {
                this.userAgency = value;
                NotifyPropertyChanged(userAgencyChangeArgs);
            }
        }

        public DataWrapper<string> UserState
        {
            get
            {
                return this.userState;
            }
            private set
            {
                this.userState = value;
                NotifyPropertyChanged(userStateChangeArgs);
            }
        }

        public DataWrapper<string> UserFDID
        {
            get
            {
                return this.userFDID;
            }
            private set
            {
                this.userFDID = value;
                NotifyPropertyChanged(userFDIDChangeArgs);
            }
        }

        public DataWrapper<string> UserJurisdiction
        {
            get
            {
                return this.userJurisdiction;
            }
            private set
            {
                this.userJurisdiction = value;
                NotifyPropertyChanged(userJurisdictionChangeArgs);
            }
        }

        public DataWrapper<installationConfig> InstallConfig
        {
            get
            {
                return this.installConfig;
            }
            private set
            {
                this.installConfig = value;
                NotifyPropertyChanged(installConfigChangeArgs);
            }
        }

        /// <summary>
        /// Creates a model through the parameterless constructor and copies the six credential
        /// values into it. userCredential is read without a null check.
        /// </summary>
        public static UserCredentialModel UserCredentialToUserCredentialModel(UserCredential userCredential)
        {
            // The nested form Property = { DataValue = ... } does not call the private setters. It
            // reads each wrapper the constructor already made and sets its DataValue, so the
            // wrappers, their rules and the cached list keep the same objects.
            return new UserCredentialModel
                {
                    UserID = {DataValue = userCredential.UserId},
                    UserAgency = { DataValue = userCredential.UserAgency },
                    UserState = { DataValue = userCredential.UserState },
                    UserFDID = { DataValue = userCredential.UserFDID },
                    UserJurisdiction = { DataValue = userCredential.UserJurisdiction },
                    InstallConfig = { DataValue = userCredential.InstallConfig }
                };
        }

        /// <summary>
        /// Valid only when the base check passes and AllValid reports true for the six cached
        /// wrappers. With a false base result, the wrappers are not checked.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return base.IsValid && DataWrapperHelper.AllValid(cachedListOfDataWrappers);
            }
        }

        /// <summary>
        /// The base begin-edit runs first, then each cached wrapper is put into edit mode.
        /// </summary>
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

             DataWrapperHelper.SetBeginEdit(cachedListOfDataWrappers);
        }

        /// <summary>
        /// Ending an edit follows the same order: the base first, then every cached wrapper through
        /// SetEndEdit.
        /// </summary>
        protected override void OnEndEdit()
        {
            base.OnEndEdit();

             DataWrapperHelper.SetEndEdit(cachedListOfDataWrappers);
        }

        /// <summary>
        /// The cancel also runs the base first and then every cached wrapper, matching OnEndEdit.
        /// </summary>
        protected override void OnCancelEdit()
        {
            base.OnCancelEdit();

             DataWrapperHelper.SetCancelEdit(cachedListOfDataWrappers);
        }
    
    }
}
