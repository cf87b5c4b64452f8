namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel
{
    // this UIModel type is meant to make it very easy to create models where the properties in the UIModel do not need to differ from the properties in the dto.
    // so, all dto properties are passed through to the UIModel, and visa versa
    public class PassThroughUIModel<T> : UIModel<T> where T : new()
    {
        public PassThroughUIModel()
        {
        }

        public PassThroughUIModel(T dto)
            : base(dto)
        {
        }

        /// <summary>
        /// Keeps the given instance itself. Derived properties read and write it directly, so
        /// changes reach the dto without calling UIModelToDto.
        /// </summary>
        public override void DtoToUIModel(T dto)
        {
            _dto = dto;
        }

        /// <summary>
        /// Returns the wrapped instance, not a copy.
        /// </summary>
        public override T UIModelToDto()
        {
            return _dto;
        }
    }
}
