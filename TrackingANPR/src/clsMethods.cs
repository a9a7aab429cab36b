/*
 * Groups fixed string values into static holder classes, so callers share one spelling for
 * methods, directions, statuses, sort orders and date formats instead of repeating literals.
 */
using System;

namespace TrackingANPR
{
    public class Methods
    {
        public const string Single = "Single";
        public const string Pairing = "Pairing";
    }

    public class Ways
    {
        public const string None = "";
        public const string Vao = "Vào";
        public const string Ra = "Ra";
    }

    public class Status
    {
        public const string TrongBai = "Trong bãi";
        public const string DaVe = "Đã về";
        public static string DaVeNgoaiLe = "Đã về (ngoại lệ)";
    }

    public class Sorts
    {
        public const string asc = "asc";
        public const string desc = "desc";
    }

    public class Dates
    {
        public const string ddMMyyyy = "dd/MM/yyyy";
        /// <summary>
        /// Puts the year first, so strings in this format sort by text in date order.
        /// </summary>
        public const string yyyyMMdd = "yyyy-MM-dd";
        public const string ddMMyyyyHHmmss = "dd/MM/yyyy HH:mm:ss";
    }
}
