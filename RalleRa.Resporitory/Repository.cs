/*
 * Generic data access for one entity type, built on the DvdContext set for that type. Each write
 * method calls SaveChanges at once, so every call is its own unit of work. Repositories built with
 * the shared-context constructor see each other's tracked entities and pending changes.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace RalleRa.Resporitory
{
    public class Repository<TEntity> where TEntity : class
    {
        public DvdContext DbContext;

        protected DbSet<TEntity> DbSet;

        /// <summary>
        /// Each instance made this way owns a fresh context, so other repositories do not track the
        /// entities it loads.
        /// </summary>
        public Repository()
        {
            this.DbContext = new DvdContext();
            this.DbSet = this.DbContext.Set<TEntity>();
        }

        public Repository(DvdContext dbContext)
        {
            if (dbContext == null)
                throw new Exception("数据上下文必须传参");

            this.DbContext = dbContext;
            this.DbSet = dbContext.Set<TEntity>();
        }

        /// <summary>
        /// 在数据表中插入一行数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>插入后数据对象</returns>
        public TEntity Insert(TEntity entity)
        {
            entity = DbContext.Set<TEntity>().Add(entity);
            DbContext.SaveChanges();
            return entity;
        }

        /// <summary>
        /// 更改数据表数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>保存是否成功</returns>
        public bool Update(TEntity entity)
        {
            // Marking the entry Modified attaches a detached entity and flags every mapped column,
            // so all properties are written. Failures surface as exceptions from SaveChanges,
            // never as false.
            DbContext.Entry<TEntity>(entity).State = EntityState.Modified;
            DbContext.SaveChanges();
            return true;
        }
        /// <summary>
        /// 删除数据表数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>删除是否成功</returns>
        public bool Delete(TEntity entity)
        {
            // Remove needs an entity tracked by this context, such as one from Find,
            // FirstOrDefault or WhereTracking; Where returns untracked objects.
            DbContext.Set<TEntity>().Remove(entity);
            DbContext.SaveChanges();
            return true;
        }


        public bool Delete(Expression<Func<TEntity, bool>> predicate)
        {
            // The matches are loaded with tracking so that Remove accepts them, and all removals
            // go out in a single SaveChanges.
            var entities = WhereTracking(predicate);
            foreach (var entity in entities)
            {
                DbContext.Set<TEntity>().Remove(entity);
            }
            DbContext.SaveChanges();
            return true;
        }

        public TEntity Find(params object[] keys)
        {
            return DbContext.Set<TEntity>().Find(keys);
        }

        public TEntity FirstOrDefault(Expression<Func<TEntity, bool>> predicate)
        {
            return DbContext.Set<TEntity>().FirstOrDefault(predicate);
        }

        public List<TEntity> All()
        {
            return DbContext.Set<TEntity>().ToList();
        }

        public List<TEntity> Where(Expression<Func<TEntity, bool>> predicate)
        {
            // AsNoTracking returns detached objects, so changes to them are not saved unless they
            // are passed to Update.
            return DbContext.Set<TEntity>().Where(predicate).AsNoTracking().ToList();
        }

        public List<TEntity> WhereTracking(Expression<Func<TEntity, bool>> predicate)
        {
            return DbContext.Set<TEntity>().Where(predicate).ToList();
        }

        public long Count(Expression<Func<TEntity, bool>> predicate)
        {
            return DbContext.Set<TEntity>().Where(predicate).LongCount();
        }

        public List<TEntity> Page<OrderType>(Expression<Func<TEntity, OrderType>> keySelector, Expression<Func<TEntity, bool>> predicate, int pageIndex, int pageSize)
        {
            // pageIndex is zero-based: index 2 with size 10 skips 20 rows and returns rows 21 to
            // 30 in key order.
            return DbContext.Set<TEntity>().Where(predicate).OrderBy(keySelector).Skip(pageIndex * pageSize).Take(pageSize).ToList();
        }

        public List<TEntity> PageDescending<OrderType>(Expression<Func<TEntity, OrderType>> keySelector, Expression<Func<TEntity, bool>> predicate, int pageIndex, int pageSize)
        {
            return DbContext.Set<TEntity>().Where(predicate).OrderByDescending(keySelector).Skip(pageIndex * pageSize).Take(pageSize).ToList();
        }
    }
}
