/*
 * Looks up a single configuration value by key with a raw SQL query against `ConfigParameter`, run
 * through the recruitment context.
 */
using System;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using SharedKernel.Recruitment;
using static Dapper.SqlMapper;

namespace DAL.Recruitment.Repositories
{
    public class ConfigParametersRepo : IConfigParametersRepo
    {
        private RecruitmentContext _context;
        public ConfigParametersRepo(RecruitmentContext context)
        {
            _context = context;
        }
        public object GetConfigParameterValueByKey(string key)
        {
            // Single quotes in the key are doubled so the key stays inside the SQL string literal,
            // and a null key becomes an empty literal.
            var Query = $"SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{key?.Replace("'", "''")}'";
            var col = _context.GetSqlQueryScalar(Query);
            return col;
        }
    }
}
