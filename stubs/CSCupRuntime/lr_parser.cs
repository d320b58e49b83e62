// STAND-IN for the C# CUP runtime (TUVienna.CS_CUP.Runtime): the table driven LALR parser that a CUP
// generated parser extends, following the Java CUP runtime (java_cup.runtime.lr_parser): shift/reduce from
// the action and reduce-goto tables, and CUP's error recovery through the "error" symbol.
using System;
using System.Collections;

namespace TUVienna.CS_CUP.Runtime
{
    public abstract class lr_parser
    {
        public lr_parser() { }

        public lr_parser(Scanner s) : this()
        {
            setScanner(s);
        }

        protected const int _error_sync_size = 3;

        protected virtual int error_sync_size() { return _error_sync_size; }

        protected short[][] production_tab;
        protected short[][] action_tab;
        protected short[][] reduce_tab;

        private Scanner _scanner;
        protected Symbol cur_token;
        protected Stack stack = new Stack();
        protected int tos;
        protected bool _done_parsing = false;

        protected Symbol[] lookahead;
        protected int lookahead_pos;

        public abstract short[][] production_table();
        public abstract short[][] action_table();
        public abstract short[][] reduce_table();
        public abstract int start_state();
        public abstract int start_production();
        public abstract int EOF_sym();
        public abstract int error_sym();
        public abstract Symbol do_action(int act_num, lr_parser parser, Stack stack, int top);
        protected abstract void init_actions();

        public void done_parsing() { _done_parsing = true; }

        public void setScanner(Scanner s) { _scanner = s; }

        public Scanner getScanner() { return _scanner; }

        public virtual void user_init() { }

        public virtual Symbol scan()
        {
            Symbol sym = getScanner().next_token();
            return (sym != null) ? sym : new Symbol(EOF_sym());
        }

        public virtual void report_fatal_error(string message, object info)
        {
            done_parsing();
            report_error(message, info);
            throw new Exception("Can't recover from previous error(s)");
        }

        public virtual void report_error(string message, object info)
        {
            Console.Error.Write(message);
            if (info is Symbol && ((Symbol)info).left != -1)
                Console.Error.WriteLine(" at character " + ((Symbol)info).left + " of input");
            else
                Console.Error.WriteLine("");
        }

        public virtual void syntax_error(Symbol cur_token)
        {
            report_error("Syntax error", cur_token);
        }

        public virtual void unrecovered_syntax_error(Symbol cur_token)
        {
            report_fatal_error("Couldn't repair and continue parse", cur_token);
        }

        /// <summary>
        /// The action for a state and a lookahead: &gt; 0 shift to (value-1), &lt; 0 reduce by production (-value-1), 0 error.
        /// </summary>
        protected short get_action(int state, int sym)
        {
            short[] row = action_tab[state];
            if (row.Length < 20)
            {
                for (int probe = 0; probe < row.Length; probe++)
                {
                    short tag = row[probe++];
                    if (tag == sym || tag == -1)
                        return row[probe];
                }
            }
            else
            {
                int first = 0, last = (row.Length - 1) / 2 - 1;
                while (first <= last)
                {
                    int probe = (first + last) / 2;
                    if (sym == row[probe * 2])
                        return row[probe * 2 + 1];
                    else if (sym > row[probe * 2])
                        first = probe + 1;
                    else
                        last = probe - 1;
                }
                return row[row.Length - 1];
            }
            return 0;
        }

        protected short get_reduce(int state, int sym)
        {
            short[] row = reduce_tab[state];
            if (row == null)
                return -1;
            for (int probe = 0; probe < row.Length; probe++)
            {
                short tag = row[probe++];
                if (tag == sym || tag == -1)
                    return row[probe];
            }
            return -1;
        }

        public Symbol parse()
        {
            int act;
            Symbol lhs_sym = null;

            production_tab = production_table();
            action_tab = action_table();
            reduce_tab = reduce_table();

            init_actions();
            user_init();

            cur_token = scan();

            stack.Clear();
            stack.Push(new Symbol(0, start_state()));
            tos = 0;

            for (_done_parsing = false; !_done_parsing; )
            {
                if (cur_token.used_by_parser)
                    throw new Exception("Symbol recycling detected (fix your scanner).");

                act = get_action(((Symbol)stack.Peek()).parse_state, cur_token.sym);

                if (act > 0)
                {
                    cur_token.parse_state = act - 1;
                    cur_token.used_by_parser = true;
                    stack.Push(cur_token);
                    tos++;
                    cur_token = scan();
                }
                else if (act < 0)
                {
                    lhs_sym = reduce(-act - 1);
                }
                else
                {
                    syntax_error(cur_token);
                    if (!error_recovery())
                    {
                        unrecovered_syntax_error(cur_token);
                        done_parsing();
                    }
                    else
                    {
                        lhs_sym = (Symbol)stack.Peek();
                    }
                }
            }
            return lhs_sym;
        }

        private Symbol reduce(int production)
        {
            Symbol lhs_sym = do_action(production, this, stack, tos);
            short lhs_sym_num = production_tab[production][0];
            short handle_size = production_tab[production][1];
            for (int i = 0; i < handle_size; i++)
            {
                stack.Pop();
                tos--;
            }
            lhs_sym.parse_state = get_reduce(((Symbol)stack.Peek()).parse_state, lhs_sym_num);
            lhs_sym.used_by_parser = true;
            stack.Push(lhs_sym);
            tos++;
            return lhs_sym;
        }

        /// <summary>
        /// Pops the stack to a state that shifts "error", then skips input until error_sync_size tokens parse.
        /// </summary>
        protected bool error_recovery()
        {
            if (!find_recovery_config())
                return false;

            read_lookahead();
            for (;;)
            {
                if (try_parse_ahead())
                    break;
                if (lookahead[0].sym == EOF_sym())
                    return false;
                restart_lookahead();
            }
            parse_lookahead();
            return true;
        }

        protected bool shift_under_error()
        {
            return get_action(((Symbol)stack.Peek()).parse_state, error_sym()) > 0;
        }

        protected bool find_recovery_config()
        {
            int left = ((Symbol)stack.Peek()).left;
            int right = ((Symbol)stack.Peek()).right;
            while (!shift_under_error())
            {
                left = ((Symbol)stack.Pop()).left;
                tos--;
                if (stack.Count == 0)
                    return false;
            }
            int act = get_action(((Symbol)stack.Peek()).parse_state, error_sym());
            Symbol error_token = new Symbol(error_sym(), left, right);
            error_token.parse_state = act - 1;
            error_token.used_by_parser = true;
            stack.Push(error_token);
            tos++;
            return true;
        }

        protected void read_lookahead()
        {
            lookahead = new Symbol[error_sync_size()];
            for (int i = 0; i < error_sync_size(); i++)
            {
                lookahead[i] = cur_token;
                cur_token = scan();
            }
            lookahead_pos = 0;
        }

        protected Symbol cur_err_token() { return lookahead[lookahead_pos]; }

        protected bool advance_lookahead()
        {
            lookahead_pos++;
            return lookahead_pos < error_sync_size();
        }

        protected void restart_lookahead()
        {
            for (int i = 1; i < error_sync_size(); i++)
                lookahead[i - 1] = lookahead[i];
            lookahead[error_sync_size() - 1] = cur_token;
            cur_token = scan();
            lookahead_pos = 0;
        }

        protected bool try_parse_ahead()
        {
            Stack vstack = new Stack();
            object[] real = stack.ToArray(); // top first
            int real_next = 0;
            vstack.Push(((Symbol)real[real_next++]).parse_state);

            for (;;)
            {
                int act = get_action((int)vstack.Peek(), cur_err_token().sym);
                if (act == 0)
                    return false;
                if (act > 0)
                {
                    vstack.Push(act - 1);
                    if (!advance_lookahead())
                        return true;
                }
                else
                {
                    if ((-act) - 1 == start_production())
                        return true;
                    short lhs = production_tab[(-act) - 1][0];
                    short rhs_size = production_tab[(-act) - 1][1];
                    for (int i = 0; i < rhs_size; i++)
                    {
                        vstack.Pop();
                        if (vstack.Count == 0 && real_next < real.Length)
                            vstack.Push(((Symbol)real[real_next++]).parse_state);
                    }
                    vstack.Push((int)get_reduce((int)vstack.Peek(), lhs));
                }
            }
        }

        protected void parse_lookahead()
        {
            lookahead_pos = 0;
            for (;;)
            {
                int act = get_action(((Symbol)stack.Peek()).parse_state, cur_err_token().sym);
                if (act > 0)
                {
                    cur_err_token().parse_state = act - 1;
                    cur_err_token().used_by_parser = true;
                    stack.Push(cur_err_token());
                    tos++;
                    if (!advance_lookahead())
                        return;
                }
                else if (act < 0)
                {
                    reduce(-act - 1);
                    if (_done_parsing)
                        return;
                }
                else
                {
                    report_fatal_error("Syntax error", cur_err_token());
                    return;
                }
            }
        }
    }
}
