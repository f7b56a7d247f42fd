using System.Collections.Generic;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    public interface IUserService
    {
        /// <summary>
        /// The back-end's answer to a staff member's account and password, as its JSON text:
        /// message, mid, job and rule_id ("3,7"; job 2 is the shop owner).
        /// </summary>
        string NewStaffLogin(string account, string password, string code);

        /// <summary>The staff member with this id: a list of records (username, job) read as dynamic.</summary>
        ResultModel<object> GetMer_staff(string method, string key, string mid);
    }

    public class UserService : IUserService
    {
        private readonly UserRepository _userRepository;

        public UserService(UserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public string NewStaffLogin(string account, string password, string code)
        {
            return _userRepository.StaffLogin(account, password, code).ToString();
        }

        public ResultModel<object> GetMer_staff(string method, string key, string mid)
        {
            CommonResult result = _userRepository.GetStaff(method, key, mid);
            if (!result.IsSuccess)
            {
                return ResultModel<object>.Error(result.Message);
            }
            return ResultModel<object>.Success(CashService.ToDynamicList(result.Data));
        }
    }
}
