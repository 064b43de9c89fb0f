/*
 * Checks whether a Simple Injector container already has a registration for the version history
 * item repository. It does this by scanning the container's current registrations for that service
 * type.
 */
using System;
using System.Data.Entity;
using SimpleInjector;
using MelmeRen.Models;
using MelmeRen.Mvc.AspNet.Identity;
using MelmeRen.Mvc.Auditing;
using MelmeRen.Mvc.Controllers.VersionHistory;
using MelmeRen.Mvc.Models.DataAnnotations.AspNetUserDefaultRoleDataAnnotations;
using MelmeRen.Mvc.Models.DataAnnotations.AspNetUserLoginDetailDataAnnotations;
using MelmeRen.Repositories;

namespace MelmeRen.Mvc.DependencyInjection.SimpleInjector
{
    public static class ContainerExtensions
    {
        public static bool IsVersionHistoryItemRepositoryRegistered(this Container container)
        {
            // The null check throws before any registration is read.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            foreach (var producer in container.GetCurrentRegistrations())
            {
                // The comparison is on the exact service type, so a registration for any other
                // type does not count.
                if (producer.ServiceType == typeof(IRepository<VersionHistoryItem>))
                {
                    return true;
                }
            }

            // A container with no registrations also returns false.
            return false;
        }
    }
}
