namespace tsbApplyDtlT.Interface.AutoMapperProfile {
    using AutoMapper;
    using tsbApplyDtlT.Domain;
    using tsbApplyDtlT.Domain.DTOs;

    /// <summary>
    /// 對照表
    /// </summary>
    public class tsbApplyDtlProfile : Profile {
        /// <summary>
        /// AutoMapper calls this override when the profile is added to its configuration,
        /// registering both map directions.
        /// </summary>
        protected override void Configure() {
            Mapper.CreateMap<tsbApplyDtl, tsbApplyDtlDTO>();
            // The reverse map is needed because AutoMapper never infers the opposite direction
            // from the first map.
            Mapper.CreateMap<tsbApplyDtlDTO, tsbApplyDtl>();
        }
    }
}
