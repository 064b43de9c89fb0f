/*
 * Adds a lookup of a user's login details by the string UserId key.
 */
using System;
using System.Linq;
using MelmeRen.Repositories;
using MelmeRen.Mvc.Models;

namespace MelmeRen.Mvc.Repositories
{
    public static class RepositoryAspNetUserLoginDetailsExtensions
    {
        public static AspNetUserLoginDetails Find(this IRepository<AspNetUserLoginDetails> repository, String userId)
        {
            // First throws when no row has the given userId.
            return repository.All().Where(x => x.UserId == userId).First();
        }
    }
}
